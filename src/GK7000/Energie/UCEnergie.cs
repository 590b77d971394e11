/*
 * Shows the current power and a 24-hour consumption chart for one template's energy account,
 * fetched over HTTP. vullen stores the template, drops the login when the credentials change and
 * starts the timer. Each fetch runs on a pool thread: it logs in and finds the first service
 * location only when no token is held, then downloads the consumption and hands the result back to
 * the UI thread through BeginInvoke. toon clears busy and draws the figures. The busy flag, token
 * and locationId are shared between the UI thread and the worker.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;

using Timer = System.Windows.Forms.Timer;

namespace GK7000.Energie
{
    /// <summary>
    /// Small widget for the Smappee account of its template: the current power (energyNow 1) and
    /// the consumption of the last 24 hours as a chart (energyChart 1), fetched over HTTP from the
    /// energy service whose base address is the smappeeAddress setting. Refreshed every
    /// updateInterval seconds while the tile is visible.
    /// </summary>
    public class UCEnergie : UserControl
    {
        private Label lblRuimte;
        private Label lblNow;
        private PictureBox picChart;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread.
        /// </summary>
        private Timer timer = new Timer();
        private templateVar template;
        /// <summary>
        /// Null means the next fetch logs in first; locationId is only renewed together with a
        /// token.
        /// </summary>
        private string token;
        private long locationId;
        // Set while the service is asked, so a slow answer does not pile up requests.
        private bool busy = false;

        public UCEnergie()
        {
            InitializeComponent();

            Touch.SetWidgetSize(this);

            lblRuimte.Location = new Point(Touch.leftMargin, Touch.leftMargin);
            lblNow.Location = new Point(Touch.leftMargin, Touch.topMargin);
            lblNow.Size = new Size(this.Width - 2 * Touch.leftMargin, Touch.iconSize);
            picChart.Location = new Point(Touch.leftMargin, lblNow.Bottom + Touch.smallMargin);
            picChart.Size = new Size(this.Width - 2 * Touch.leftMargin, this.Height - picChart.Top - Touch.leftMargin);

            timer.Tick += new EventHandler(timer_Tick);
        }

        public void vullen(templateVar template)
        {
            // Another account needs a new login.
            if (this.template == null || this.template.smappeeUsername != template.smappeeUsername || this.template.smappeePassword != template.smappeePassword)
                token = null;
            this.template = template;

            lblRuimte.Text = template.ruimte.ToUpper();
            lblNow.Visible = template.energyNow == 1;
            picChart.Visible = template.energyChart == 1;
            lblNow.Text = "-- W";

            // An updateInterval of 60 gives a tick every 60000 ms; calling vullen again restarts
            // the timer and fetches at once.
            timer.Interval = datas.Settings.updateInterval * 1000;
            timer.Start();
            ophalen();
        }

        public void checkBackground()
        {
            // layoutColor 1 selects the black background with white text; any other value the
            // white background with dark grey text.
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackWidget.png"));
                lblRuimte.ForeColor = Color.White;
                lblNow.ForeColor = Color.White;
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallWhiteWidget.png"));
                lblRuimte.ForeColor = Color.FromArgb(60, 60, 60);
                lblNow.ForeColor = Color.FromArgb(60, 60, 60);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Hidden tiles skip the fetch, but the timer keeps ticking.
            if (this.Visible) ophalen();
        }

        private void ophalen()
        {
            // busy is cleared only by toon or when the hand-back to the UI thread fails.
            if (busy) return;
            busy = true;
            string address = MaxTool.Properties.Settings.Default.smappeeAddress;
            // Credentials are copied here, so a vullen during a running fetch does not change the
            // account that fetch uses.
            string username = template.smappeeUsername;
            string password = template.smappeePassword;
            // The service is asked off the UI thread; the figures are handed back to it.
            ThreadPool.QueueUserWorkItem(delegate
            {
                List<double> watts = null;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        if (token == null)
                        {
                            NameValueCollection form = new NameValueCollection();
                            form["grant_type"] = "password";
                            form["username"] = username;
                            form["password"] = password;
                            // Password grant posted as a form; the token from the answer
                            // authorises the requests that follow.
                            token = lees<TokenAnswer>(client.UploadValues(address + "/oauth2/token", form)).access_token;
                            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                            // Only the account's first service location is used.
                            locationId = lees<LocationsAnswer>(client.DownloadData(address + "/servicelocation")).serviceLocations[0].serviceLocationId;
                        }
                        // Five-minute values (aggregation 1) of the last 24 hours, times in ms
                        // since 1970 UTC.
                        long to = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                        // 24 hours in milliseconds is 86400000; the L keeps the product in long.
                        long from = to - 24L * 3600 * 1000;
                        // Set again on every run, since each run builds a new WebClient.
                        client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                        ConsumptionAnswer answer = lees<ConsumptionAnswer>(client.DownloadData(address + "/servicelocation/" + locationId + "/consumption?aggregation=1&from=" + from + "&to=" + to));
                        // Each five-minute value of 50 Wh becomes 600 W.
                        watts = new List<double>();
                        // Wh in five minutes, times 12, is the mean power in W.
                        foreach (Consumption c in answer.consumptions)
                            watts.Add(c.consumption * 12);
                    }
                }
                catch (Exception)
                {
                    // Login again on the next refresh.
                    token = null;
                }
                try
                {
                    // Queues toon on the UI thread, which also clears busy; watts is null here
                    // when any step above failed.
                    this.BeginInvoke((MethodInvoker)delegate { toon(watts); });
                }
                catch (InvalidOperationException)
                {
                    // The tile has no window (yet, or any more).
                    busy = false;
                }
            });
        }

        private static T lees<T>(byte[] json)
        {
            // Maps the JSON bytes onto the DataContract classes below by field name.
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(json));
        }

        private void toon(List<double> watts)
        {
            busy = false;
            // A failed or empty fetch shows the placeholder and keeps the last chart.
            if (watts == null || watts.Count == 0)
            {
                lblNow.Text = "-- W";
                return;
            }
            // The newest value, rounded, is the figure shown as now.
            lblNow.Text = Math.Round(watts[watts.Count - 1]) + " W";

            // Area chart of the values, scaled to the highest one.
            double max = 1;
            // max starts at 1, so all-zero data draws a flat line along the bottom instead of
            // dividing by zero.
            foreach (double w in watts) max = Math.Max(max, w);
            Bitmap chart = new Bitmap(picChart.Width, picChart.Height);
            // The fill takes lblNow's colour, so the chart follows the light or dark layout set by
            // checkBackground.
            using (Graphics g = Graphics.FromImage(chart))
            using (Brush brush = new SolidBrush(lblNow.ForeColor))
            {
                PointF[] points = new PointF[watts.Count + 2];
                for (int i = 0; i < watts.Count; i++)
                {
                    // Values spread over the full width: 289 values on a 220-pixel chart put value
                    // 144 at x = 144 * 219 / 288 = 109.5.
                    float x = watts.Count == 1 ? 0 : i * (chart.Width - 1) / (float)(watts.Count - 1);
                    // The y axis is turned over, so max lands on the top row and 0 on the bottom
                    // row.
                    points[i] = new PointF(x, (float)(chart.Height - 1 - watts[i] * (chart.Height - 1) / max));
                }
                // Two corners along the bottom close the line into an area.
                points[watts.Count] = new PointF(chart.Width - 1, chart.Height - 1);
                points[watts.Count + 1] = new PointF(0, chart.Height - 1);
                g.FillPolygon(brush, points);
            }
            // The old bitmap is disposed before the new one replaces it.
            if (picChart.Image != null)
                picChart.Image.Dispose();
            picChart.Image = chart;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the timer ends the refreshes.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRuimte = new System.Windows.Forms.Label();
            this.lblNow = new System.Windows.Forms.Label();
            this.picChart = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRuimte
            // 
            this.lblRuimte.AutoSize = true;
            this.lblRuimte.BackColor = System.Drawing.Color.Transparent;
            this.lblRuimte.Font = new System.Drawing.Font("Segoe UI Light", 15.75F);
            this.lblRuimte.Name = "lblRuimte";
            this.lblRuimte.TabIndex = 0;
            // 
            // lblNow
            // 
            this.lblNow.BackColor = System.Drawing.Color.Transparent;
            this.lblNow.Font = new System.Drawing.Font("Segoe UI Light", 22.75F);
            this.lblNow.Name = "lblNow";
            this.lblNow.TabIndex = 1;
            this.lblNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picChart
            // 
            this.picChart.BackColor = System.Drawing.Color.Transparent;
            this.picChart.Name = "picChart";
            this.picChart.TabIndex = 2;
            this.picChart.TabStop = false;
            // 
            // UCEnergie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblRuimte);
            this.Controls.Add(this.lblNow);
            this.Controls.Add(this.picChart);
            this.DoubleBuffered = true;
            this.Name = "UCEnergie";
            this.Size = new System.Drawing.Size(256, 384);
            ((System.ComponentModel.ISupportInitialize)(this.picChart)).EndInit();
            this.ResumeLayout(false);
        }
    }

    // The parts of the energy service's JSON answers that the tile reads.
    [DataContract]
    internal class TokenAnswer
    {
        [DataMember] public string access_token;
    }

    [DataContract]
    internal class LocationsAnswer
    {
        [DataMember] public List<Location> serviceLocations;
    }

    [DataContract]
    internal class Location
    {
        [DataMember] public long serviceLocationId;
    }

    [DataContract]
    internal class ConsumptionAnswer
    {
        [DataMember] public List<Consumption> consumptions;
    }

    [DataContract]
    internal class Consumption
    {
        /// <summary>
        /// Energy per interval; toon's factor 12 reads it as Wh per five minutes.
        /// </summary>
        [DataMember] public double consumption;
    }
}
