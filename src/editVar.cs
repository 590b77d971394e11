/*
 * Holds a label and two byte values, Max and File, as plain read-write properties.
 */
namespace MaxTool {
	public class editVar {

		private string label;
		private byte max;
		private byte file;

		public string Label 
		{
			get { return label;}
			set { label = value;}
		}
		public byte Max 
		{
			get { return max;}
			set { max = value;}
		}
		public byte File 
		{
			get { return file;}
			set { file = value;}
		}

		/// <summary>
		/// Leaves the label null and both bytes zero until they are set.
		/// </summary>
		public editVar(){
		}

	}//end editVar
}
