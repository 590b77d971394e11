/*
 * A plain holder for one audio entry: a source and a preset as strings plus an integer code, each
 * exposed through a property over a private field.
 */
using GK7000;
using System.Windows.Forms;
using System.IO.Compression;

namespace MaxTool
{
    namespace Database
    {
        public class audioVar
        {
            string source_;
            string preset_;
            int code_;

            public string source { get { return source_; } set { source_ = value; } }
            public string preset { get { return preset_; } set { preset_ = value; } }
            public int code { get { return code_; } set { code_ = value; } }
        }
    }
}
