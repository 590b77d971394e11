/*
 * Shows a floor plan of the house as a full-screen control: an image as background, with one flat
 * button laid over it for each item read from an XML file. The constructor loads the items, scales
 * the image and places the buttons. Three shared timers poll the modules and swap the button
 * icons: one for relay and dimmer outputs, one for temperature regimes and one for audio. Pressing
 * a button either sends a toggle over the LAN or opens a popup for dimmer, temperature or audio. A
 * full-screen overlay sits behind the popup and closes it when clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using GK7000.Lan;

namespace GK7000.Plattegrond
{
	public partial class UCPlattegrond : UserControl
	{
		/// <summary>
		/// Static, so every instance shares these three timers, and LoadTimers replaces them each
		/// time a floor plan is built. AddButton starts a timer only if at least one item of its
		/// kind is on the plan.
		/// </summary>
		public static System.Windows.Forms.Timer tmrRelDimStatus;
		public static System.Windows.Forms.Timer tmrTempStatus;
		public static System.Windows.Forms.Timer tmrAudioStatus;

		/// <summary>
		/// Index i of actions and of buttons belong together, and actions[i].id == i, because
		/// LoadXML numbers items in file order and the constructor adds the buttons in that same
		/// order. UpdateButtonStatus and the other update methods rely on this to use an action id
		/// as a list index.
		/// </summary>
		List<actionVar> actions = new List<actionVar>();
		List<Button> buttons = new List<Button>();
		/// <summary>
		/// Pixel size of the background image, copied as floats so the scale factor is computed
		/// with fractions.
		/// </summary>
		private float imgHeight;
		private float imgWidth;
		/// <summary>
		/// Image pixels per screen pixel, set by CalcuteBackgroundSize. AddButton divides the XML
		/// coordinates by it.
		/// </summary>
		private float factor;
		/// <summary>
		/// Total empty screen space left beside the zoomed image. Half of it goes on each side, so
		/// button positions are shifted by half.
		/// </summary>
		private int spaceHeight;
		private int spaceWidth;
		/// <summary>
		/// Id of the action whose popup was opened last; the status updates refresh the popup only
		/// for that id.
		/// </summary>
		private int currentWidgetId;

		private Temperatuur.UCTemp tempWidget;
		private Dimmer.UCDimmerPopup dimWidget;
		private Audio.UCAudioPopup audioWidget;
		/// <summary>
		/// Tells transparentBackground_Click which popup to hide.
		/// </summary>
		private int widgetTypeId = 0; //0 : none, 1 : dim, 2 : temp, 3 : audio
		private Touch parent;

	
		public UCPlattegrond(Touch ucTouch)
		{
			InitializeComponent();

			// Must run before AddButton, which enables the timers and would otherwise touch null
			// timers.
			LoadTimers();
			//Load action file
			LoadXML();

			//Calc size
			this.Size = new Size((Screen.PrimaryScreen.Bounds.Width), (Screen.PrimaryScreen.Bounds.Height));

			//Set picture
			// Read through System.IO, which takes the backslash path under Mono as well.
			this.BackgroundImage = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CANMaxTool"+@"\house.png")));
			this.BackgroundImageLayout = ImageLayout.Zoom;

			CheckBackground();
			// Sets factor and the spaces. AddButton needs both, so this has to come before the
			// button loop.
			CalcuteBackgroundSize();

			//Read list
			for (int i = 0; i < actions.Count; i++)
			{
				AddButton(actions[i]);
			}

			// Used only by BackBtn_Click to go back to the previous menu.
			parent = ucTouch;

			backBtn.BackColor = System.Drawing.Color.Transparent;
			// Puts the back button near the top-right corner, measured from the screen width and
			// the margins kept in Touch.
			backBtn.Location = new System.Drawing.Point(this.Width - Touch.leftMargin - Touch.iconSize, 20);
			backBtn.Size = new System.Drawing.Size(43, 43);
			backBtn.Cursor = System.Windows.Forms.Cursors.Default;
			backBtn.FlatAppearance.BorderSize = 0;
			backBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
			backBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			backBtn.FlatStyle = FlatStyle.Flat;
			backBtn.ForeColor = System.Drawing.Color.Transparent;
			backBtn.Margin = new System.Windows.Forms.Padding(0);
			backBtn.Name = "backBtn";
			backBtn.UseVisualStyleBackColor = false;
			backBtn.Click += new System.EventHandler(this.BackBtn_Click);


			// Stays hidden until a popup opens; SetTransparentBackground shows it.
			transparentBackground.Visible = false;
			
		}

		/// <summary>
		/// Opens the dimmer popup for relay, dimmer-relay and dimmer-TL items. Any earlier dimmer
		/// popup is disposed and a new one is built.
		/// </summary>
		private void ShowDimPopup(actionVar action)
		{
			widgetTypeId = 1;

			currentWidgetId = action.id;

			if (dimWidget != null)
			{
				dimWidget.Dispose();
			}
			dimWidget = new Dimmer.UCDimmerPopup();
			dimWidget.groundPlan = true;

			dimWidget.Enabled = true;
			dimWidget.Vullen(action);


			this.Controls.Add(dimWidget);
			// Keeps the relay and dimmer status polling running while the popup is open, so
			// UpdateButtonStatus can refresh it.
			tmrRelDimStatus.Enabled = true;

			// The overlay is brought to the front first and the popup after it, so the popup sits
			// above the overlay. In the other order the overlay would cover the popup.
			SetTransparentBackground();
			dimWidget.BringToFront();

			if (datas.Settings.layoutColor == 2)
			{
				dimWidget.BackColor = Color.FromArgb(194, 208, 208);
			}
		
			dimWidget.UpdateOne(action);
			dimWidget.Show();
		}

		/// <summary>
		/// Opens the temperature popup in the same way as ShowDimPopup, but at a fixed position.
		/// </summary>
		private void ShowTempPopup(actionVar action)
		{
			widgetTypeId = 2;
			currentWidgetId = action.id;

			if (tempWidget != null)
			{
				tempWidget.Dispose();
			}
			tempWidget = new Temperatuur.UCTemp();
			tempWidget.groundPlan = true;
			// Integer division comes before the multiply. On a 1024x768 screen: 1024/4 = 256, and
			// 256 * 1.5 = 384; 768/2 = 384, and 384 * 0.5 = 192, so the popup sits at (384, 192).
			tempWidget.Location = new Point((int)((Screen.PrimaryScreen.Bounds.Width / 4) * 1.5), (int)((Screen.PrimaryScreen.Bounds.Height / 2) * 0.5));

			tempWidget.Enabled = true;
			tempWidget.Vullen(action);
			tempWidget.UpdateMax(action);

			this.Controls.Add(tempWidget);
			tmrTempStatus.Enabled = true;

			SetTransparentBackground();
			tempWidget.BringToFront();

			if (datas.Settings.layoutColor == 2)
			{
				tempWidget.BackColor = Color.FromArgb(194, 208, 208);
			}
			tempWidget.Show();
		}

		/// <summary>
		/// Opens the audio popup at the same fixed position as the temperature popup.
		/// </summary>
		private void ShowAudioPopup(actionVar action)
		{
			widgetTypeId = 3;
			currentWidgetId = action.id;

			if (audioWidget != null)
			{
				audioWidget.Dispose();
			}
			audioWidget = new Audio.UCAudioPopup();
			audioWidget.groundPlan = true;
			audioWidget.Location = new Point((int)((Screen.PrimaryScreen.Bounds.Width / 4) * 1.5), (int)((Screen.PrimaryScreen.Bounds.Height / 2) * 0.5));
			audioWidget.Enabled = true;

			audioWidget.Vullen(action);
			audioWidget.Update(action);

			this.Controls.Add(audioWidget);
			tmrAudioStatus.Enabled = true;

			SetTransparentBackground();
			audioWidget.BringToFront();

			if (datas.Settings.layoutColor == 2)
			{
				audioWidget.BackColor = Color.FromArgb(194, 208, 208);
			}
			audioWidget.Show();
		}

		/// <summary>
		/// Creates the three polling timers. Each one starts only when AddButton or a popup enables
		/// it. The first intervals are short so the first poll comes quickly, and each Tick handler
		/// then resets its own interval.
		/// </summary>
		private void LoadTimers()
		{
			UCPlattegrond.tmrRelDimStatus = new System.Windows.Forms.Timer();
			tmrRelDimStatus.Tick += new EventHandler(tmrRelDimStatus_Tick);
			tmrRelDimStatus.Interval = 100;	//update elke 100 ms
			

			UCPlattegrond.tmrTempStatus = new System.Windows.Forms.Timer();
			tmrTempStatus.Tick += new EventHandler(tmrTempStatus_Tick);
			tmrTempStatus.Interval = 300;	//update elke 300 ms


			UCPlattegrond.tmrAudioStatus = new System.Windows.Forms.Timer();
			tmrAudioStatus.Tick += new EventHandler(tmrAudioStatus_Tick);
			tmrAudioStatus.Interval = 3000;	//update elke 3 s
		}

		/// <summary>
		/// Called when leaving the floor plan. The timers are disposed, so a new UCPlattegrond has
		/// to call LoadTimers again.
		/// </summary>
		private void DisableTimers()
		{
			tmrRelDimStatus.Stop();
			tmrRelDimStatus.Dispose();
			tmrTempStatus.Stop();
			tmrTempStatus.Dispose();
			tmrAudioStatus.Stop();
			tmrAudioStatus.Dispose();
		}
		
		/// <summary>
		/// Sets the icon of button id from actions[id].statusEntry.status and refreshes the open
		/// dimmer popup if it belongs to this action. Special relays (type 8) pick their icon by
		/// iconType and show on only for status 1. Relay and dimmer types show on for any nonzero
		/// status; for example a status of 50 still shows the light-on icon. Light moods, schedules
		/// and temperature leave the icon unchanged here.
		/// </summary>
		private void UpdateButtonStatus(int id)
		{
			//Update button iconen
			switch (actions[id].type)
			{
				case 8:
					//special relais
					switch (actions[id].iconType)
					{
						case 1:
							//Licht
							if (actions[id].statusEntry.status == 1)
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOnButton.png")); }
							else
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOffButton.png")); }
							break;

						case 2:
							//Stopcontact
							if (actions[id].statusEntry.status == 1)
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.PlugOnButton.png")); }
							else
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.PlugOffButton.png")); }
							break;

						case 3:
							//Scherm UP
							if (actions[id].statusEntry.status == 1)
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenUpOnButton.png")); }
							else
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenUpOffButton.png")); }
							break;

						case 4:
							//Scherm DOWN
							if (actions[id].statusEntry.status == 1)
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenDownOnButton.png")); }
							else
							{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenDownOffButton.png")); }
							break;
					}
					break;

				case 4: //Rel
				case 16: //DimRel
				case 24: //DimTL
					//update licht iconen
					if (actions[id].statusEntry.status == 0)
					{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOffButton.png")); }
					else
					{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOnButton.png")); }
					break;

				case 12:
				case 14:
					break; //light mood, schedule
				case 20: //temp regime
					break;
				case 15: //audio
					if (actions[id].statusEntry.status == 0) //uit
					{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOffButton.png")); }
					else //aan
					{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOnButton.png")); }
					break;
			}

			// Only the dimmer popup is refreshed here, even when the open popup is of another
			// kind.
			if (currentWidgetId == id) //widget visible
			{
				if (dimWidget != null)
				{
					dimWidget.UpdateOne(actions[id]);
				}
			}
		}

		/// <summary>
		/// valveTemp is checked first, so the heating icon wins when both valves are set. If
		/// neither is set, the neutral heating icon is shown. The temperature popup is refreshed
		/// only when it belongs to this action.
		/// </summary>
		private void UpdateTempStatus(int id)
		{
			//Update button iconen
			if (actions[id].statusTemp.valveTemp) //temp actieve
			{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatOnButton.png")); }
			else if (actions[id].statusTemp.valveAirco) //airco actieve
			{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.AircoOnButton.png")); }
			else //nee
			{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatActiveButton.png")); }

			if (currentWidgetId == id) //widget visible
			{
				if (tempWidget != null)
				{
					tempWidget.UpdateMax(actions[id]);
				}
			}
		}

		/// <summary>
		/// Values of onOff other than 0 or 1 leave the icon as it is.
		/// </summary>
		private void UpdateAudioStatus(int id)
		{
			//Update button iconen
			if (actions[id].statusAudio.onOff == 1) //aan
			{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOnButton.png")); }
			if (actions[id].statusAudio.onOff == 0) //uit
			{ buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOffButton.png")); }

			if (currentWidgetId == id) //widget visible
			{
				if (audioWidget != null)
				{
					audioWidget.Update(actions[id]);
				}
			}
		}

		/// <summary>
		/// Polls each relay and dimmer module that has an item on the plan, and copies its channel
		/// statuses to the matching actions.
		/// </summary>
		private void tmrRelDimStatus_Tick(object sender, EventArgs e)
		{

			// The first tick comes after 100 ms; after that the interval follows the settings. For
			// example, an updateInterval of 5 gives 5000 ms.
			tmrRelDimStatus.Interval = (datas.Settings.updateInterval) * 1000;

			//Alle Actions zoeken die kan worden geupdate
			//   enkel 4 (relay), 8 (special), 16 (dim relais) en 24 (dim tl)
			//   de 'hoofd' blokken voor (toggle), special op plattegrond is enkel kijkje, nog steeds toggle bij aansturing
			List<actionVar> RelDimStatusLijst = new List<actionVar>();
			for (int i = 0; i < actions.Count; i++)
			{
				switch (actions[i].type)
				{
					case 4: //relay    //special
					case 8:
					case 16: //dim relais
					case 24: //dim tl
						RelDimStatusLijst.Add(actions[i]);
						break;

					case 0: //blokken 'hoofdscherm'
					case 12:
					case 14:                    
					default:
						//alle andere actions kunnen hier niet gevraagd worden
						break;
				}
			}
			// Nothing is sent when the plan has no relay or dimmer items.
			if (RelDimStatusLijst.Count != 0)
			{
				//Lijst voor status van alle gevonden acties
				byte[] Status = new byte[RelDimStatusLijst.Count];

				//Lijst met alle gecontroleerde modules -> vermijden dat bij 2 init een extra keer kan vragen voor elk kanaal
				List<byte> ModuleLijst = new List<byte>();


				//alle actions overlopen en uitlezen
				for (int i = 0; i < RelDimStatusLijst.Count; i++)
				{
					// Each module address is read once per tick, even when several items share it.
					// If a read returns null, the address is not recorded, so a later item with
					// the same address tries again in the same tick.
					if (!ModuleLijst.Contains(RelDimStatusLijst[i].address))
					{
						//Nog geen status opgevraagd
						if(RelDimStatusLijst[i].address <= 82)
						{
							//Status van module lezen
							byte[] MLijst = Touch.canCom.ImportStatus(RelDimStatusLijst[i].address);

							if (MLijst != null)
							{
								//Status kon uitgelezen worden
								ModuleLijst.Add(RelDimStatusLijst[i].address);

								//Status naar de acties doorsturen
								actionVar a = null;
								// The reply is read as one byte per output, channels 0 to 11. For
								// each channel, Find returns the first action with that address
								// and output, and only that action gets the status.
								for (int j = 0; j < 12; j++)
								{
									//kijken of er een actie van toepassing is
									a = actions.Find(p => p.address == RelDimStatusLijst[i].address && p.output == j);
									if (a != null)
									{
										//Kanaal j was gevraagd
										a.statusEntry.status = MLijst[j];
									
										//update icons
										UpdateButtonStatus(a.id);
									}
								}
							}
						}

					}
				}	//einde for
			}	//einde if
		}//einde tmrStatus_Tick

		/// <summary>
		/// Reads the maximum temperature of each temperature-regime item, one by one, and updates
		/// its icon when the read succeeds.
		/// </summary>
		private void tmrTempStatus_Tick(object sender, EventArgs e)
		{
			int poging = 0;
			bool error = false;

			//Alle Actions zoeken die kan worden geupdate
			//   enkel temperatuur
			List<actionVar> TempStatusLijst = new List<actionVar>();
			for (int i = 0; i < actions.Count; i++)
			{
				switch (actions[i].type)
				{
					case 20: //Temp regime
						TempStatusLijst.Add(actions[i]);
						break;

					default:
						//alle andere actions kunnen hier niet gevraagd worden
						break;
				}
			}

			for (int i = 0; i < TempStatusLijst.Count; i++)
			{
				poging = 0;
				// The retry count and error flag are reset for each item, so one failing item does
				// not stop the others.
				error = false;

				//Wait until response on last request
				while (Com.IsLanConnect())
				{ }

				// Retries until LanAskTempMax succeeds. The count reaching datas.poging ends the
				// loop without updating the item. For example, with datas.poging = 3 there are at
				// most two requests, because the third pass stops before asking.
				do
				{
					poging++;
					if (poging == datas.poging)
					{
						error = true;
						break;
					}

					//Status van module lezen
					if (Com.LanAskTempMax(TempStatusLijst[i]))
					{ break; }
				} while (true);

				if (!error)
				{
					//Update status
					UpdateTempStatus(TempStatusLijst[i].id);
				}
			}

			// After the first quick poll, temperatures are polled only once a minute.
			tmrTempStatus.Interval = 60000;	//wait for 60 seconds for next update
		}//einde tmrTempStatus_Tick

		/// <summary>
		/// Asks for the status of every audio item in one "c1" request and unpacks the reply.
		/// </summary>
		private void tmrAudioStatus_Tick(object sender, EventArgs e)
		{
			// The timer is stopped while this handler runs. Every exit enables it again, including
			// the early return after the retries run out.
			tmrAudioStatus.Enabled = false;
			int poging = 0;
			tmrAudioStatus.Interval = (datas.Settings.updateInterval) * 1000;

			//Alle Actions zoeken die kan worden geupdate
			//   enkel audio
			List<actionVar> AudioStatusLijst = new List<actionVar>();
			for (int i = 0; i < actions.Count; i++)
			{
				switch (actions[i].type)
				{
					case 15: //audio
						AudioStatusLijst.Add(actions[i]);
						break;
					default:
						//alle andere actions kunnen hier niet gevraagd worden
						break;
				}
			}

			//manually create message instead of only getting info from what's shown
			//get all 'c1' info
			//and parse      
			byte[] MLijst = null;

			if (AudioStatusLijst.Count != 0)
			{
				//Wait until response on last request
				while (Com.IsLanConnect())
				{ }

				// Unlike the other retry loops, this one checks the count after the request, so
				// with datas.poging = 3 up to three requests are made.
				do
				{
					poging++;

					//Status van module lezen
					MLijst = Com.GetStatus(Encoding.ASCII.GetBytes("c1"), AudioStatusLijst);

					if (MLijst == null && poging == datas.poging)
					{
						tmrAudioStatus.Enabled = true;
						return;
					}
				} while (MLijst == null);

				// The reply holds 4 bytes per audio item, in the same order as AudioStatusLijst:
				// on/off, volume, source and preset. For example, item 2 reads bytes 8 to 11.
				for (int i = 0; i < AudioStatusLijst.Count; i++)
				{
					try
					{
						// A first byte of 0xFF leaves that item unchanged.
						if (MLijst[i * 4] != 0xFF)    //valid audio type
						{
							//kijken of er een actie van toepassing is
							AudioStatusLijst[i].update = true;
							AudioStatusLijst[i].statusAudio.onOff = MLijst[i * 4];
							AudioStatusLijst[i].statusAudio.volume = MLijst[i * 4 + 1];
							AudioStatusLijst[i].statusAudio.source = MLijst[i * 4 + 2];
							AudioStatusLijst[i].statusAudio.preset = MLijst[i * 4 + 3];

							//update status
							UpdateAudioStatus(AudioStatusLijst[i].id);
						}
					}
					catch { }
				}
			}
			tmrAudioStatus.Enabled = true;
		}//einde tmrAudioStatus_Tick

		/// <summary>
		/// Creates the transparent button for one item and places it on the zoomed image. The
		/// button's Tag holds the action id, which button_MouseUp uses to find the action again.
		/// </summary>
		private void AddButton(actionVar action)
		{
			//Nieuwe button
			Button Knop = new Button();

			Knop.Show();
			Knop.BackColor = System.Drawing.Color.Transparent;
			Knop.Cursor = System.Windows.Forms.Cursors.Default;
			Knop.FlatAppearance.BorderSize = 0;
			Knop.FlatAppearance.MouseDownBackColor = Color.Transparent;
			Knop.FlatAppearance.MouseOverBackColor = Color.Transparent;
			Knop.FlatStyle = FlatStyle.Flat;
			Knop.ForeColor = System.Drawing.Color.Transparent;
			Knop.MouseUp += new MouseEventHandler(this.button_MouseUp);
			Knop.Margin = new System.Windows.Forms.Padding(0);
			Knop.Tag = action.id;
			Knop.Size = new Size(47, 47);
			// Divides the image coordinates by factor and adds half the empty space. For example,
			// with factor 2 and spaceHeight 256, y = 300 goes to 150 + 128 = 278.
			Knop.Location = new Point((int)((float)action.x / factor) + (spaceWidth / 2), (int)((float)action.y / factor) + (spaceHeight / 2));
			Knop.UseVisualStyleBackColor = false;
			
			// Picks the start icon by item type and enables the timer that polls that type. Types
			// not listed get no image and start no timer.
			switch(action.type)
			{
				case 8:
					//special
					Knop.Image = GetRelaisType(action.iconType);
					tmrRelDimStatus.Enabled = true;
					break;

				case 12:
					//sfeer
					Knop.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightmoodOn.png"));
					break;

				case 14:
					//schedule
					Knop.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScheduleOff.png"));
					break;

				case 4:
					//relais
				case 16:
					//dim rel
				case 24:
					//dim tl
					Knop.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOffButton.png"));
					tmrRelDimStatus.Enabled = true;
					break;

				case 20:
					//temp regime
					Knop.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatActiveButton.png"));
					tmrTempStatus.Enabled = true;
					break;

				case 15:
					//audio
					Knop.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOffButton.png"));
					tmrAudioStatus.Enabled = true;
					break;
			}
			Knop.Enabled = true;
			Knop.BringToFront();

			this.Controls.Add(Knop);
			// Must stay in step with actions, because buttons[id] is looked up by action id.
			buttons.Add(Knop);
		}

		/// <summary>
		/// Returns the "off" icon for a special relay. An unknown iconType gives null, so the
		/// button shows no image.
		/// </summary>
		private Bitmap GetRelaisType(int iconType)
		{
			switch (iconType)
			{
				case 1:
					return new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOffButton.png"));

				case 2:
					return new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.PlugOffButton.png"));

				case 3:
					return new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenUpOffButton.png"));

				case 4:
					return new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenDownOffButton.png"));

				default:
					Console.WriteLine("invalid icontype");
					return null;

			}
		}

		/// <summary>
		/// Reads house.xml from the application data folder into actions. Each item element must
		/// have x, y, type, iconType, address and output. A missing element or a value that does
		/// not convert throws, and since the constructor calls this, building the control fails.
		/// </summary>
		private void LoadXML()
		{
			int i = 0;
			XElement xElem = XElement.Load(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\CANMaxTool" + @"\house.xml");

			foreach (XElement val in xElem.Descendants("item"))
			{
				actionVar action = new actionVar();

				// The ids follow file order from 0, which keeps the id usable as a list index.
				action.id = i++;
				action.x = Convert.ToInt16(val.Element("x").Value);
				action.y = Convert.ToInt16(val.Element("y").Value);
				action.type = Convert.ToInt16(val.Element("type").Value);
				action.iconType = Convert.ToByte(val.Element("iconType").Value);
				action.address = Convert.ToByte(val.Element("address").Value);
				action.output = Convert.ToByte(val.Element("output").Value);
				action.action = 2; //toggle is altijd onoff

				actions.Add(action);
			}
		}

		/// <summary>
		/// Handles a press on an item button. Special relays, light moods and schedules send a
		/// toggle at once. Relay and dimmer items, temperature regimes and audio open their popup
		/// instead. Other types do nothing.
		/// </summary>
		private void button_MouseUp(object sender, MouseEventArgs e)
		{
			int i = Convert.ToInt16(((Control)sender).Tag);  //id is de id van de button

			actionVar action = actions[i];

			//Wat moet je doen (actie)? -> toggle
			switch (action.type)
			{
				case 8:
					//special
					GetRelaisIcon(action, i);
					//stuur
					SendAction(action);
					break;

				case 12:
					//sfeer
				case 14:
					//schedule
					SendAction(action);
					break;

				case 4:
					//relais
				case 16:
					//dim rel
				case 24:
					//dim tl
					ShowDimPopup(action);
					break;

				case 20:
					//temp regime
					ShowTempPopup(action);
					break;

				case 15:
					//volume/audio
					ShowAudioPopup(action);
					break;
			}
		}

		/// <summary>
		/// Flips the locally kept status of a special relay and shows the matching icon straight
		/// away, before any poll. The next relay and dimmer poll then replaces this status with the
		/// module's value.
		/// </summary>
		private void GetRelaisIcon(actionVar action, int id)
		{
			switch (action.iconType)
			{
				case 1:
					//licht
					if (action.statusEntry.status == 0)
					{ 
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOnButton.png"));
						action.statusEntry.status = 1;
					}
					else
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LightOffButton.png"));
						action.statusEntry.status = 0;
					}
					break;

				case 2:
					//stopcontact
					if (action.statusEntry.status == 0)
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.PlugOnButton.png"));
						action.statusEntry.status = 1;
					}
					else
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.PlugOffButton.png"));
						action.statusEntry.status = 0;
					}
					break;

				case 3:
					//screen omhoog
					if (action.statusEntry.status == 0)
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenUpOnButton.png"));
						action.statusEntry.status = 1;
					}
					else
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenUpOffButton.png"));
						action.statusEntry.status = 0;
					}
					break;

				case 4:
					//screen omlaag
					if (action.statusEntry.status == 0)
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenDownOnButton.png"));
						action.statusEntry.status = 1;
					}
					else
					{
						buttons[id].Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.ScreenDownOffButton.png"));
						action.statusEntry.status = 0;
					}
					break;

			}

		}

		/// <summary>
		/// Sends the item's action to its address and output. It first spins while
		/// Com.IsLanConnect() returns true, then retries LanSend until it succeeds or the count
		/// reaches datas.poging. With datas.poging = 1 nothing is sent at all.
		/// </summary>
		private void SendAction(actionVar action)
		{
			int poging = 0;

			//Wait until response on last request
			while (Com.IsLanConnect())
			{ }

			do
			{
				poging++;
				if (poging == datas.poging)
				{
					break;
				}

				if (Com.LanSend(action.address, action.output, (actionType)action.action))
				{ break; }
			} while (true);
		}

		/// <summary>
		/// Stops the polling here before handing control back, so the Touch screen's own timers do
		/// not run alongside these.
		/// </summary>
		private void BackBtn_Click(object sender, EventArgs e)
		{
			DisableTimers();
			this.Hide();
			//Terug
			parent.Navigate(parent.activeMenu);
			parent.EnableAllTimers();
		}

		/// <summary>
		/// Works out how ImageLayout.Zoom scales the background. factor is image pixels per screen
		/// pixel, and the spaces are the unused screen width and height. Example: a 2048x1024 image
		/// on a 1024x768 screen gives width factor 2 and height factor 1.33. The larger one, 2, is
		/// used, so the image fills the width and leaves 768 - 512 = 256 pixels of height.
		/// </summary>
		private void CalcuteBackgroundSize()
		{
			spaceWidth = 0;
			spaceHeight = 0;
			imgWidth = this.BackgroundImage.Width;
			imgHeight = this.BackgroundImage.Height;

			// If the image matches the screen on one side and is not larger on the other, Zoom
			// shows it at its own size, so factor is 1.
			if ((imgWidth == this.Width && imgHeight == this.Height) ||
				(imgWidth == this.Width && imgHeight < this.Height) ||
				(imgWidth < this.Width && imgHeight == this.Height))
			{
				spaceHeight = (int)Math.Round(this.Height - imgHeight, 0);
				spaceWidth = (int)Math.Round(this.Width - imgWidth, 0);
				factor = 1;
			}
			else
			{
				float factorWidth;
				float factorHeight;
				if ((imgWidth == this.Width && imgHeight > this.Height) ||
				   (imgWidth < this.Width && imgHeight > this.Height))
				{
					factorHeight = imgHeight / (float)this.Height;
					CalculateSpaces(factorHeight);
				}
				else if ((imgWidth > this.Width && imgHeight == this.Height) ||
						(imgWidth > this.Width && imgHeight < this.Height))
				{
					factorWidth = imgWidth / (float)this.Width;
					CalculateSpaces(factorWidth);
				}
				else if ((imgWidth > this.Width && imgHeight > this.Height) ||
						(imgWidth < this.Width && imgHeight < this.Height))
				{
					factorWidth = imgWidth / (float)this.Width;
					factorHeight = imgHeight / (float)this.Height;
					// The larger ratio decides, because Zoom fits the side that runs out of room
					// first. This also holds when the image is smaller than the screen, where both
					// ratios are below 1.
					if (factorWidth <= factorHeight)
					{
						CalculateSpaces(factorHeight);
					}
					else if (factorWidth > factorHeight)
					{
						CalculateSpaces(factorWidth);
					}
				}
			}
		}

		/// <summary>
		/// Stores the chosen factor and the space left over once the image is scaled by it. For
		/// example, 1024 - 2048/2 = 0.
		/// </summary>
		private void CalculateSpaces(float factor)
		{
			spaceHeight = (int)Math.Round(this.Height - (imgHeight / factor), 0);
			spaceWidth = (int)Math.Round(this.Width - (imgWidth / factor), 0);
			this.factor = factor;
		}

		/// <summary>
		/// Covers the whole screen with the overlay button and brings it to the front. The callers
		/// then bring their popup above it.
		/// </summary>
		private void SetTransparentBackground()
		{
			transparentBackground.Visible = true;
			transparentBackground.Size = new System.Drawing.Size((Screen.PrimaryScreen.Bounds.Width), (Screen.PrimaryScreen.Bounds.Height));
			transparentBackground.Click += new System.EventHandler(this.transparentBackground_Click);
			transparentBackground.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.TransparentBackground.png"));
			transparentBackground.BackColor = System.Drawing.Color.Transparent;
			transparentBackground.Cursor = System.Windows.Forms.Cursors.Default;
			transparentBackground.FlatAppearance.BorderSize = 0;
			transparentBackground.FlatAppearance.MouseDownBackColor = Color.Transparent;
			transparentBackground.FlatAppearance.MouseOverBackColor = Color.Transparent;
			transparentBackground.FlatStyle = FlatStyle.Flat;
			transparentBackground.ForeColor = System.Drawing.Color.Transparent;
			transparentBackground.Margin = new System.Windows.Forms.Padding(0);
			transparentBackground.UseVisualStyleBackColor = false;
			transparentBackground.Show();
			transparentBackground.BringToFront();
			transparentBackground.Enabled = true;
		}

		/// <summary>
		/// Hides the overlay and the popup named by widgetTypeId. The popup is only hidden; it is
		/// disposed when the next popup of the same kind opens.
		/// </summary>
		private void transparentBackground_Click(object sender, EventArgs e)
		{
			transparentBackground.Hide();

			switch (widgetTypeId)
			{
				case 1://dim
					dimWidget.Hide();
					break;

				case 2://temp
					tempWidget.Hide();
					break;

				case 3://audio
					audioWidget.Hide();
					break;
			}
		}

		/// <summary>
		/// A layoutColor of 1 selects one back-button image; any other value selects the white one.
		/// </summary>
		private void CheckBackground()
		{
			if (datas.Settings.layoutColor == 1)
			{
				backBtn.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.Touchscreen.png"));
			}
			else
			{
				backBtn.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.TouchscreenWhite.png"));
			}
		}
	}
}
