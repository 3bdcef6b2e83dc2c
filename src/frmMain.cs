using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace Velnodex.Mivimex.ImageResizer
{
	/// <summary>
	/// Main window: holds the source picture, the chosen size, format and quality, and renders each
	/// change on a worker thread into the side window frmPic.
	/// </summary>
	public class frmMain : Form
	{
		#region Fields

		private IContainer components;
		private System.Windows.Forms.TextBox txtPicture;
        private Button btnBrowsePicture;
        private Label lblBrowsePictureLabel;
        private Label lblDimensions;
        private ComboBox cboDimensions;
        private CheckBox chkCustomSize;
        private TextBox txtCustomSize;
        private Label lblPixel_Postfix;
        private ComboBox cboFileFormat;
        private Label lblFileFormat;
        private Label lblFileQuality;
        private TrackBar trckQuality;
        private OpenFileDialog ofd;
        private SaveFileDialog sfd;
        private Label lblFileSize;
        private Button btnRecommendFileType;
        private Button btnCustomSize_Ok;
        private Button btnSave;
        private Button btnReset;
        private Button btnExit;
        private Panel pnlFooter;
        private Panel pnlMain;
        private Panel pnlHeader;
        private Image sourceImage;
        private Image newImage;
        /// <summary>
        /// Keyed by lower-case extension; the format combo's text is lower-cased and looked up
        /// here, so every item in cboFileFormat needs a matching key.
        /// </summary>
        private Dictionary<string, ImageType> imageTypes;
        private ImageType defaultType;
        private Thread applyThread;
		private frmPic pictureForm;
		private Size selectedDimension;
        private ImageType selectedImageType;
        private int selectedQuality;
        ComboBox cboLanguage;
		/// <summary>
		/// Serializes render runs so two worker threads never write newImage and the preview at the
		/// same time.
		/// </summary>
		private object lockObject;
		#endregion Fields 

		#region Constructors (1) 

		public frmMain()
		{
			InitializeComponent();
			// Kept hidden until frmMain_Load has filled the combo boxes; the load handler shows
			// both windows.
			Visible = false;

			Localization.LocalizeControls(this);

			imageTypes = new Dictionary<string, ImageType>();
			// Fallback used when the opened file's extension has no entry in imageTypes.
			defaultType = new ImageType ("jpg", "JPG File (*.jpg) | *.jpg", ImageFormat.Jpeg);
			imageTypes.Add ("png", new ImageType ("png", "PNG File (*.png) | *.png", ImageFormat.Png));
			imageTypes.Add ("jpg", defaultType);
			imageTypes.Add ("jpeg", new ImageType ("jpeg", "Jpeg File (*.jpg) | *.jpeg", ImageFormat.Jpeg));
			imageTypes.Add ("gif", new ImageType ("gif", "GIF File (*.gif) | *.gif", ImageFormat.Gif));
			imageTypes.Add ("bmp", new ImageType ("bmp", "Bitmap File (*.bmp) | *.bmp", ImageFormat.Bmp));

			// The first entry has an empty name and acts as a prompt;
			// cboLanguage_SelectedIndexChanged ignores it.
			cboLanguage.Items.Add(new Culture("", "Language"));
			cboLanguage.Items.Add(new Culture("en-US", "English"));
            cboLanguage.Items.Add(new Culture("nl-NL", "Nederlands"));
            cboLanguage.SelectedIndex = 0;

			lockObject = new object();
			lblFileSize.Text = "";			
			// Settings stay disabled until a picture is loaded, because applySettings expects
			// sourceImage to be set.
			pnlMain.Enabled = false;


			
			pictureForm = new frmPic();
			pictureForm.Visible = false;
			// Shown while still invisible so the handle exists and it can be placed 15 px right of
			// this window; frmMain_Load makes it visible.
			pictureForm.Show();
			pictureForm.Left = Left + Width + 15;
			pictureForm.Top = Top;

            selectMainBackground();

			selectPicBackground ();
		}


		#endregion Constructors 

		#region Properties (1) 

		PictureBox pic 
		{
			get { return pictureForm.Picture; } 
		}

		#endregion Properties 

		#region Methods

		// Protected Methods (1) 

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}


		// Private Methods

        private void fillFileFormatList()
        {
            cboFileFormat.Items.Clear();
            cboFileFormat.Items.Add("PNG");
            cboFileFormat.Items.Add("JPG");
            cboFileFormat.Items.Add("GIF");
            cboFileFormat.SelectedIndex = 0;
        }

        private void fillDimensionsList()
        {
            cboDimensions.Items.Clear();

			int padding = 12;

			cboDimensions.Items.Add(new ImageDimension(Velnodex.Tools.Strings.AlignLeftRight("Wallpaper", "1024px", ' ', padding), 1024));

			cboDimensions.Items.Add(new ImageDimension(Velnodex.Tools.Strings.AlignLeftRight("Medium", "512px", ' ', padding), 512));
			cboDimensions.Items.Add(new ImageDimension(Velnodex.Tools.Strings.AlignLeftRight("Avatar", "90px", ' ', padding), 90));


            cboDimensions.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches between preset and custom size: true enables the text box and its OK button and
        /// greys the preset combo; false does the reverse.
        /// </summary>
        private void customSize(bool enable)
        {
            Color grayColor = SystemColors.GrayText;
            lblDimensions.ForeColor = enable == false ? Color.Black : grayColor;
            cboDimensions.Enabled = enable == false;
            chkCustomSize.ForeColor = enable == true ? Color.Black : grayColor;
            lblPixel_Postfix.ForeColor = enable == true ? Color.Black : grayColor;
            btnCustomSize_Ok.Enabled = enable;
            txtCustomSize.Enabled = enable;
        }

        /// <summary>
        /// The parameter is unused; the path is always read from ofd.FileName, so Reset reloads the
        /// last opened file.
        /// </summary>
        private void loadImage(string fileName)
        {          
            try {
                if (File.Exists(ofd.FileName) == false)
                    return;
            }
            catch {
                return;
            }

            pnlMain.Enabled = true;
            // The previous picture is disposed before any render of this load starts, and only
            // while no render holds lockObject, as renders read sourceImage under it.
            if (sourceImage != null && Monitor.TryEnter(lockObject)) {
                sourceImage.Dispose();
                Monitor.Exit(lockObject);
            }
            configureSettings(ofd.FileName);
            txtPicture.Text = ofd.FileName;

			pic.BackgroundImage = null;

            // Image.FromFile keeps the file open for as long as sourceImage lives.
            sourceImage = Image.FromFile(txtPicture.Text);

            applySettings(ChangedSettings.All);
        }

        /// <summary>
        /// Pre-selects the format matching the file extension, JPG for an unknown extension; one with
        /// no combo entry, such as bmp, leaves the selection unchanged.
        /// </summary>
        private void configureSettings(string fileName)
        {
            //Configure cboFileFormat
            ImageType type = defaultType;
            try {
                type = getImageTypeByName(fileName);
            } catch { }

            try {
                if (cboFileFormat.Items.Contains(type.extension.ToUpper()))
                    cboFileFormat.SelectedItem = type.extension.ToUpper();
            } catch { }

            //Configure trckQuality
            trckQuality.Value = 75;
        }

        #region Apply settings
        /// <summary>
        /// Runs on a worker thread. Every exception is swallowed, including the abort raised when a
        /// newer run replaces this one, so a failed render just leaves the previous preview.
        /// </summary>
        private void applySettingsThread(object changed)
        {
            try {
                lock (lockObject) {
                    // The clone and the thumbnail stay local, so newImage only ever holds a
                    // finished render; each is disposed once the next step has used it.
                    Image clone = (Image)sourceImage.Clone ();
                    // Only the width is passed; selectedDimension is square, so width and height
                    // are the same value.
                    Image thumbnail = Velnodex.Tools.Images.MakeThumbnailEx (clone, selectedDimension.Width);
                    clone.Dispose ();

                    ImageCodecInfo encoder = Velnodex.Tools.Images.FindEncoder (selectedImageType.imageFormat);
                    EncoderParameters encoderParameters = new EncoderParameters (1);
                    // Quality is sent to every encoder, but the trackbar is enabled only for JPG.
                    encoderParameters.Param [0] = new EncoderParameter (System.Drawing.Imaging.Encoder.Quality, selectedQuality);

                    MemoryStream stream = new MemoryStream ();

                    thumbnail.Save (stream, encoder, encoderParameters);
                    thumbnail.Dispose ();
                    // Decoding the encoded bytes makes the preview and the later save show the
                    // real compression result, not the scaled bitmap.
                    Image previous = newImage;
                    newImage = Image.FromStream (stream);

					// Controls must be touched on the UI thread, hence Invoke.
					pic.Invoke (new MethodInvoker (delegate
					{
						pic.Image = newImage;
					}));
					// The preview no longer shows the previous render, so it can go.
					if (previous != null)
						previous.Dispose ();
					
					// Size of the encoded bytes in KB: 153600 bytes gives 150.00 Kb with the "N"
					// format.
					float fileSize = (stream.Length / 1024.0f);
					pic.Invoke (new MethodInvoker (delegate 
					{
						lblFileSize.Text = string.Format ("{0} Kb", fileSize.ToString ("N", System.Globalization.CultureInfo.CurrentCulture));

					}));
				}
			}
			catch { }
        }

        /// <summary>
        /// Copies the control values into fields before starting the thread, so the worker never
        /// reads controls. A running earlier render is aborted first so only the latest settings
        /// finish.
        /// </summary>
        private void applySettings(ChangedSettings changed)
        {
            if (applyThread != null) {
                if (applyThread.ThreadState == System.Threading.ThreadState.Running)
                    applyThread.Abort();
            }

            selectedDimension = getSelectedDimensions();
            selectedImageType = getImageType(cboFileFormat.SelectedItem.ToString().ToLower());
            selectedQuality = trckQuality.Value;

			applyThread = new Thread(applySettingsThread);
			applyThread.Start (changed);
		}

        #endregion

        #region Get Selecteds
        private Size getSelectedDimensions()
        {
            ImageDimension d = (ImageDimension)cboDimensions.SelectedItem;
            // Presets store one edge length, so a 512 entry gives 512x512 as the box the picture
            // must fit into.
            return new Size(d.width, d.width);
        }
        #endregion

        #region Get Infos
        private ImageType getImageTypeByName(string fileName)
        {
            // Takes the text after the last dot; a name without a dot uses the whole name as the
            // extension.
            string[] parts = fileName.Split('.');
            string ext = parts[parts.Length - 1].ToLower();

            return getImageType(ext);
        }

        private ImageType getImageType(string ext) 
        {
            // Throws KeyNotFoundException for an unknown extension; callers catch it.
            return imageTypes[ext];
        }
        #endregion

        #region Events
        private void chkCustomSize_CheckedChanged(object sender, EventArgs e)
        {
            customSize(chkCustomSize.Checked);
        }

        private void btnBrowsePicture_Click(object sender, EventArgs e)
        {
            // Resets the name to the "*.jpg" pattern so the dialog does not open on the previous
            // file name.
            ofd.FileName = ofd.DefaultExt;

            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            customSize(false);
            pic.Image = null;
            pic.SizeMode = PictureBoxSizeMode.Normal;
            loadImage(ofd.FileName);
        }

        private void trckQuality_Scroll(object sender, EventArgs e)
        {
            applySettings(ChangedSettings.Type);
        }

        private void btnRecommendFileType_Click(object sender, EventArgs e)
        {
            cboFileFormat.SelectedItem = "JPG";
            trckQuality.Value = 75;
            applySettings(ChangedSettings.Type);
        }

        private void txtCustomSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (chkCustomSize.Checked == false)
                return;

            // Empty text is ignored. Non-numeric text is replaced by 512 on any key press, not
            // only Enter.
            if (txtCustomSize.Text.Length == 0)
                return;

            int v;
            if (int.TryParse(txtCustomSize.Text, out v) == false) {
                txtCustomSize.Text = "512";
                v = 512;
            }

            if (e.KeyChar == '\n' || e.KeyChar == '\r') {
                ImageDimension d = new ImageDimension(Velnodex.Tools.Strings.AlignLeftRight("Custom", v + "px", ' ', 12), v);

                // Contains relies on ImageDimension's equality; each Enter with a new size adds
                // one more Custom entry.
                if(cboDimensions.Items.Contains(d) == false)
                    cboDimensions.Items.Add(d);

                // Setting the selection raises SelectedIndexChanged, which starts the re-render.
                cboDimensions.SelectedItem = d;
            }
        }

        private void btnCustomSize_Ok_Click(object sender, EventArgs e)
        {
            // Simulates Enter so the button and the text box share one code path.
            txtCustomSize_KeyPress(this, new KeyPressEventArgs('\n'));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
			Environment.Exit (0);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {   
            loadImage(ofd.FileName);
            configureSettings(ofd.FileName);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (newImage == null)
                return;

            string ext = cboFileFormat.SelectedItem.ToString().ToLower();

            ImageType it = default(ImageType);
            try
            {
                it = getImageType(ext);
            }
            catch
            {
                MessageBox.Show("Filesaving failed: couldn't find image type " + ext + ".");
                return;
            }

            sfd.Filter = it.fileFilter;
            sfd.FileName = "*." + it.extension;

            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            // Saves the already decoded preview with the chosen ImageFormat and the quality it was
            // rendered with, so the file keeps the chosen quality and about the shown size.
            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, selectedQuality);
            newImage.Save(sfd.FileName, Velnodex.Tools.Images.FindEncoder(it.imageFormat), encoderParameters);
        }

        /// <summary>
        /// Wired to TextChanged and SelectedIndexChanged, so it runs on selection as well as on
        /// programmatic changes, such as the Recommended button setting JPG.
        /// </summary>
        private void cboFileFormat_TextChanged(object sender, EventArgs e)
        {

            if (sourceImage != null)
                applySettings(ChangedSettings.Type);
        }

        private void cboDimensions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sourceImage != null)
                applySettings(ChangedSettings.Size);
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void frmMain_ResizeBegin(object sender, EventArgs e)
        {
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            fillDimensionsList();
            fillFileFormatList();
			pictureForm.Visible = true;
			Visible = true;
        }

        /// <summary>
        /// The description picture is shown only while no render exists, so a language switch does
        /// not cover the preview.
        /// </summary>
        private void selectPicBackground()
        {
			if (newImage != null)
				return;

            if (Localization.CurrentCulture == "nl-NL")
				pic.BackgroundImage = Velnodex.Mivimex.ImageResizer.Properties.Resources.description_nl;
			else
				pic.BackgroundImage = Velnodex.Mivimex.ImageResizer.Properties.Resources.description_en;
        }

        private void selectMainBackground()
        {
            if (Localization.CurrentCulture == "nl-NL")
                pnlMain.BackgroundImage = Velnodex.Mivimex.ImageResizer.Properties.Resources.main_nlNL;
            else
                pnlMain.BackgroundImage = Velnodex.Mivimex.ImageResizer.Properties.Resources.main_enUS;
        }

        private void cboFileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
			string selected = cboFileFormat.SelectedItem.ToString ();

			// Only JPG takes a quality setting, so the slider works just for it.
			lblFileQuality.Enabled = selected == "JPG";
			trckQuality.Enabled = selected == "JPG";
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
			// Ends the process so the hidden frmPic and any running render thread do not keep it
			// alive.
			Environment.Exit(0);
        }

		private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {

            Culture culture = (Culture) cboLanguage.SelectedItem;
            if (culture.name != "") {

                if (culture.name != Localization.CurrentCulture) {
                    // Restore must come before the culture change so the $(...) keys are back in
                    // place before they are translated into the new language.
                    Localization.RestoreLocalizedControls ();
                    Localization.CurrentCulture = culture.name;
                    Localization.LocalizeControls (this);
                    selectMainBackground ();
                    selectPicBackground ();
                }

            }
        }
		#endregion

		#region Windows Form Designer generated code
		/// <summary/>
		private void InitializeComponent()
		{
            this.txtPicture = new System.Windows.Forms.TextBox();
            this.btnBrowsePicture = new System.Windows.Forms.Button();
            this.lblBrowsePictureLabel = new System.Windows.Forms.Label();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnCustomSize_Ok = new System.Windows.Forms.Button();
            this.lblFileQuality = new System.Windows.Forms.Label();
            this.lblPixel_Postfix = new System.Windows.Forms.Label();
            this.btnRecommendFileType = new System.Windows.Forms.Button();
            this.txtCustomSize = new System.Windows.Forms.TextBox();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.chkCustomSize = new System.Windows.Forms.CheckBox();
            this.cboFileFormat = new System.Windows.Forms.ComboBox();
            this.lblDimensions = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.cboDimensions = new System.Windows.Forms.ComboBox();
            this.trckQuality = new System.Windows.Forms.TrackBar();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trckQuality)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPicture
            // 
            this.txtPicture.Location = new System.Drawing.Point(105, 7);
            this.txtPicture.Name = "txtPicture";
            this.txtPicture.ReadOnly = true;
            this.txtPicture.Size = new System.Drawing.Size(210, 20);
            this.txtPicture.TabIndex = 0;
            // 
            // btnBrowsePicture
            // 
            this.btnBrowsePicture.Location = new System.Drawing.Point(321, 6);
            this.btnBrowsePicture.Name = "btnBrowsePicture";
            this.btnBrowsePicture.Size = new System.Drawing.Size(67, 22);
            this.btnBrowsePicture.TabIndex = 1;
            this.btnBrowsePicture.Text = "$(Browse)";
            this.btnBrowsePicture.UseVisualStyleBackColor = true;
            this.btnBrowsePicture.Click += new System.EventHandler(this.btnBrowsePicture_Click);
            // 
            // lblBrowsePictureLabel
            // 
            this.lblBrowsePictureLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblBrowsePictureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrowsePictureLabel.ForeColor = System.Drawing.Color.White;
            this.lblBrowsePictureLabel.Location = new System.Drawing.Point(7, 10);
            this.lblBrowsePictureLabel.Name = "lblBrowsePictureLabel";
            this.lblBrowsePictureLabel.Size = new System.Drawing.Size(92, 17);
            this.lblBrowsePictureLabel.TabIndex = 2;
            this.lblBrowsePictureLabel.Text = "$(BrowsePictureLabel):";
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "*.jpg";
            this.ofd.FileName = "*.jpg";
            this.ofd.Filter = "PNG (*.png) | *.png | JPG (*.jpg) | *.jpg | JPEG (*.jpeg) | *.jpeg | GIF (*.gif) " +
                "| *.gif | Bitmap (*.bmp) | *.bmp | All Files (*.*) | *.*";
            this.ofd.FilterIndex = 2;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackgroundImage = global::Velnodex.Mivimex.ImageResizer.Properties.Resources.Top_Header_Bg;
            this.pnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlHeader.Controls.Add(this.txtPicture);
            this.pnlHeader.Controls.Add(this.btnBrowsePicture);
            this.pnlHeader.Controls.Add(this.lblBrowsePictureLabel);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(394, 35);
            this.pnlHeader.TabIndex = 11;
            // 
            // pnlMain
            // 
            this.pnlMain.BackgroundImage = global::Velnodex.Mivimex.ImageResizer.Properties.Resources.main_nlNL;
            this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlMain.Controls.Add(this.btnCustomSize_Ok);
            this.pnlMain.Controls.Add(this.lblFileQuality);
            this.pnlMain.Controls.Add(this.lblPixel_Postfix);
            this.pnlMain.Controls.Add(this.btnRecommendFileType);
            this.pnlMain.Controls.Add(this.txtCustomSize);
            this.pnlMain.Controls.Add(this.lblFileFormat);
            this.pnlMain.Controls.Add(this.chkCustomSize);
            this.pnlMain.Controls.Add(this.cboFileFormat);
            this.pnlMain.Controls.Add(this.lblDimensions);
            this.pnlMain.Controls.Add(this.lblFileSize);
            this.pnlMain.Controls.Add(this.cboDimensions);
            this.pnlMain.Controls.Add(this.trckQuality);
            this.pnlMain.Location = new System.Drawing.Point(0, 35);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(394, 224);
            this.pnlMain.TabIndex = 10;
            // 
            // btnCustomSize_Ok
            // 
            this.btnCustomSize_Ok.Location = new System.Drawing.Point(254, 57);
            this.btnCustomSize_Ok.Name = "btnCustomSize_Ok";
            this.btnCustomSize_Ok.Size = new System.Drawing.Size(34, 20);
            this.btnCustomSize_Ok.TabIndex = 7;
            this.btnCustomSize_Ok.Text = "$(Ok)";
            this.btnCustomSize_Ok.UseVisualStyleBackColor = true;
            this.btnCustomSize_Ok.Click += new System.EventHandler(this.btnCustomSize_Ok_Click);
            // 
            // lblFileQuality
            // 
            this.lblFileQuality.AutoSize = true;
            this.lblFileQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblFileQuality.Location = new System.Drawing.Point(25, 164);
            this.lblFileQuality.Name = "lblFileQuality";
            this.lblFileQuality.Size = new System.Drawing.Size(83, 13);
            this.lblFileQuality.TabIndex = 5;
            this.lblFileQuality.Text = "$(Quality) (JPG):";
            // 
            // lblPixel_Postfix
            // 
            this.lblPixel_Postfix.AutoSize = true;
            this.lblPixel_Postfix.BackColor = System.Drawing.Color.Transparent;
            this.lblPixel_Postfix.Location = new System.Drawing.Point(230, 59);
            this.lblPixel_Postfix.Name = "lblPixel_Postfix";
            this.lblPixel_Postfix.Size = new System.Drawing.Size(18, 13);
            this.lblPixel_Postfix.TabIndex = 6;
            this.lblPixel_Postfix.Text = "px";
            // 
            // btnRecommendFileType
            // 
            this.btnRecommendFileType.Location = new System.Drawing.Point(277, 115);
            this.btnRecommendFileType.Name = "btnRecommendFileType";
            this.btnRecommendFileType.Size = new System.Drawing.Size(75, 21);
            this.btnRecommendFileType.TabIndex = 8;
            this.btnRecommendFileType.Text = "$(Recommended)";
            this.btnRecommendFileType.UseVisualStyleBackColor = true;
            this.btnRecommendFileType.Click += new System.EventHandler(this.btnRecommendFileType_Click);
            // 
            // txtCustomSize
            // 
            this.txtCustomSize.Location = new System.Drawing.Point(191, 57);
            this.txtCustomSize.Name = "txtCustomSize";
            this.txtCustomSize.Size = new System.Drawing.Size(38, 20);
            this.txtCustomSize.TabIndex = 5;
            this.txtCustomSize.Text = "512";
            this.txtCustomSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomSize_KeyPress);
            // 
            // lblFileFormat
            // 
            this.lblFileFormat.AutoSize = true;
            this.lblFileFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblFileFormat.Location = new System.Drawing.Point(25, 118);
            this.lblFileFormat.Name = "lblFileFormat";
            this.lblFileFormat.Size = new System.Drawing.Size(70, 13);
            this.lblFileFormat.TabIndex = 5;
            this.lblFileFormat.Text = "$(FileFormat):";
            // 
            // chkCustomSize
            // 
            this.chkCustomSize.AutoSize = true;
            this.chkCustomSize.BackColor = System.Drawing.Color.Transparent;
            this.chkCustomSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCustomSize.Location = new System.Drawing.Point(28, 59);
            this.chkCustomSize.Name = "chkCustomSize";
            this.chkCustomSize.Size = new System.Drawing.Size(96, 17);
            this.chkCustomSize.TabIndex = 5;
            this.chkCustomSize.Text = "$(CustomSize):";
            this.chkCustomSize.UseVisualStyleBackColor = false;
            this.chkCustomSize.CheckedChanged += new System.EventHandler(this.chkCustomSize_CheckedChanged);
            // 
            // cboFileFormat
            // 
            this.cboFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileFormat.FormattingEnabled = true;
            this.cboFileFormat.Location = new System.Drawing.Point(191, 115);
            this.cboFileFormat.Name = "cboFileFormat";
            this.cboFileFormat.Size = new System.Drawing.Size(80, 21);
            this.cboFileFormat.TabIndex = 5;
            this.cboFileFormat.SelectedIndexChanged += new System.EventHandler(this.cboFileFormat_SelectedIndexChanged);
            this.cboFileFormat.TextChanged += new System.EventHandler(this.cboFileFormat_TextChanged);
            this.cboFileFormat.SelectedIndexChanged += new System.EventHandler(this.cboFileFormat_TextChanged);
            // 
            // lblDimensions
            // 
            this.lblDimensions.AutoSize = true;
            this.lblDimensions.BackColor = System.Drawing.Color.Transparent;
            this.lblDimensions.Location = new System.Drawing.Point(25, 32);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new System.Drawing.Size(51, 13);
            this.lblDimensions.TabIndex = 5;
            this.lblDimensions.Text = "$(FitInto):";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Location = new System.Drawing.Point(189, 141);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(49, 13);
            this.lblFileSize.TabIndex = 7;
            this.lblFileSize.Text = "######";
            // 
            // cboDimensions
            // 
            this.cboDimensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimensions.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDimensions.FormattingEnabled = true;
            this.cboDimensions.Location = new System.Drawing.Point(191, 29);
            this.cboDimensions.Name = "cboDimensions";
            this.cboDimensions.Size = new System.Drawing.Size(191, 22);
            this.cboDimensions.TabIndex = 0;
            this.cboDimensions.SelectedIndexChanged += new System.EventHandler(this.cboDimensions_SelectedIndexChanged);
            // 
            // trckQuality
            // 
            this.trckQuality.LargeChange = 20;
            this.trckQuality.Location = new System.Drawing.Point(185, 157);
            this.trckQuality.Maximum = 100;
            this.trckQuality.Name = "trckQuality";
            this.trckQuality.Size = new System.Drawing.Size(197, 45);
            this.trckQuality.TabIndex = 6;
            this.trckQuality.TickFrequency = 10;
            this.trckQuality.Value = 75;
            this.trckQuality.Scroll += new System.EventHandler(this.trckQuality_Scroll);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackgroundImage = global::Velnodex.Mivimex.ImageResizer.Properties.Resources.Main_Footer;
            this.pnlFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlFooter.Controls.Add(this.cboLanguage);
            this.pnlFooter.Controls.Add(this.btnExit);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnReset);
            this.pnlFooter.Location = new System.Drawing.Point(0, 259);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(395, 43);
            this.pnlFooter.TabIndex = 9;
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Location = new System.Drawing.Point(78, 12);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(121, 21);
            this.cboLanguage.TabIndex = 9;
            this.cboLanguage.SelectedIndexChanged += new System.EventHandler(this.cboLanguage_SelectedIndexChanged);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(7, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(67, 23);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "$(Exit)";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(254, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "$(Save)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(322, 11);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(67, 23);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "$(Reset)";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 302);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Mivimex Image Resizer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeBegin += new System.EventHandler(this.frmMain_ResizeBegin);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trckQuality)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion Windows Form Designer generated code

		#endregion Methods
	}
}
