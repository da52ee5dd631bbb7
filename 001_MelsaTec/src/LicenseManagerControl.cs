/*
 * Shows and manages the license state of one product inside a hosting form. LoadLicense builds a
 * NameEast from the path HtmlMethod.Get returns for the product id and checks it with
 * LicenseManagerService. It then switches the control between two views: a licensed view, which
 * shows the user name, key and computer name with Install off and the other buttons on, and an
 * unlicensed view, where only Install is on. Each button handler reloads through LoadLicense after
 * acting. fProductId and fLicense are shared by all handlers, and the server-calling buttons need
 * fLicense set by an earlier load or install.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace MelsaTec
{
    /// <summary>
    /// A LicenseManagerControl.
    /// </summary>
    public class LicenseManagerControl : UserControl
    {
        private IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing &&(components != null) )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            this.InstallButton = new Button();
            this.AboutButton = new Button();
            this.PurchaseButton = new Button();
            this.lblWelcome1 = new Label();
            this.lblWelcome2 = new Label();
            this.lblProduct = new Label();
            this.lblStatus = new Label();
            this.ActivateButton = new Button();
            this.SuspendLayout();
            // 
            // InstallButton
            // 
            this.InstallButton.AccessibleDescription = "Installs a copy of the unlicensed software.";
            this.InstallButton.AccessibleName = "Begin install";
            this.InstallButton.Location = new Point( 22, 112 );
            this.InstallButton.Name = "InstallButton";
            this.InstallButton.Size = new Size( 283, 23 );
            this.InstallButton.TabIndex = 0;
            this.InstallButton.Text = "Begin install";
            this.InstallButton.UseVisualStyleBackColor = true;
            this.InstallButton.Click += new System.EventHandler(this.OnDownloadClick);
            // 
            // AboutButton
            // 
            this.AboutButton.AccessibleDescription = "Displays more information about this product and LicenseManagerControl.";
            this.AboutButton.AccessibleName = "About";
            this.AboutButton.Location = new Point( 22, 144 );
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new Size( 283, 23 );
            this.AboutButton.TabIndex = 1;
            this.AboutButton.Text = "About";
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // PurchaseButton
            // 
            this.PurchaseButton.AccessibleDescription = "Opens your internet browser and goes to LicenseManagerControl\'s purchase informati" +
							"on page.";
            this.PurchaseButton.AccessibleName = "Purchase";
            this.PurchaseButton.Location = new Point( 22, 176 );
            this.PurchaseButton.Name = "PurchaseButton";
            this.PurchaseButton.Size = new Size( 283, 23 );
            this.PurchaseButton.TabIndex = 2;
            this.PurchaseButton.Text = "Purchase";
            this.PurchaseButton.UseVisualStyleBackColor = true;
            this.PurchaseButton.Click += new System.EventHandler(this.OnPurchaseClick);
            // 
            // lblWelcome1
            // 
            this.lblWelcome1.AccessibleDescription = "States that the license is invalid due to no network connection";
            this.lblWelcome1.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblWelcome1.Location = new Point( 19, 47 );
            this.lblWelcome1.Name = "lblWelcome1";
            this.lblWelcome1.Size = new Size( 286, 13 );
            this.lblWelcome1.TabIndex = 3;
            this.lblWelcome1.Text = "Your copy is not licensed because a connection could not be";
            this.lblWelcome1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWelcome2
            // 
            this.lblWelcome2.Location = new Point( 19, 19 );
            this.lblWelcome2.Name = "lblWelcome2";
            this.lblWelcome2.Size = new Size( 286, 13 );
            this.lblWelcome2.TabIndex = 4;
            this.lblWelcome2.Text = "Welcome to";
            this.lblWelcome2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new Point( 19, 47 );
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size( 286, 13 );
            this.lblProduct.TabIndex = 5;
            this.lblProduct.Text = "[PRODUCT NAME]";
            this.lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point( 19, 75 );
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size( 286, 13 );
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "[STATUS GOES HERE]";
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ActivateButton
            // 
            this.ActivateButton.AccessibleDescription = "Verifies that you have a license key and activates it.";
            this.ActivateButton.AccessibleName = "Activate license";
            this.ActivateButton.Location = new Point( 22, 208 );
            this.ActivateButton.Name = "ActivateButton";
            this.ActivateButton.Size = new Size( 283, 23 );
            this.ActivateButton.TabIndex = 7;
            this.ActivateButton.Text = "Activate license";
            this.ActivateButton.UseVisualStyleBackColor = true;
            this.ActivateButton.Click += new System.EventHandler(this.OnLicenseClick);
            // 
            // LicenseManagerControl
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.ActivateButton );
            this.Controls.Add( this.lblStatus );
            this.Controls.Add( this.lblProduct );
            this.Controls.Add( this.lblWelcome2 );
            this.Controls.Add( this.lblWelcome1 );
            this.Controls.Add( this.PurchaseButton );
            this.Controls.Add( this.AboutButton );
            this.Controls.Add( this.InstallButton );
            this.Name = "LicenseManagerControl";
            this.Size = new Size( 333, 427 );
            this.ResumeLayout( false );
        }

        #endregion

        private Button InstallButton;
        private Button AboutButton;
        private Button PurchaseButton;
        private Label lblWelcome1;
        private Label lblWelcome2;
        private Label lblProduct;
        private Label lblStatus;
        private Button ActivateButton;
		private string fProductId = string.Empty;
        /// <summary>
        /// Left unchanged when the NameEast constructor in LoadLicense throws, so it can still hold
        /// an earlier license.
        /// </summary>
        private NameEast fLicense;

        internal string ProductId
		{
			get { return fProductId; }
			set { fProductId = value; }
		}

        /// <summary>
        /// A LicenseManagerControl.
        /// </summary>
        public LicenseManagerControl() : base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Load a license. 
		/// </summary>
		/// <param name="productId">The product id.</param>
        public void LoadLicense(string productId)
        {
            // Stored before anything can fail, so later clicks still have the id even when the
            // load ends in the unlicensed view.
            fProductId = productId;

            try
            {
                // This line sits outside the inner try, so any exception from building the
                // license, WebException included, ends in the unlicensed view.
                this.fLicense = new NameEast(HtmlMethod.Get(productId), productId);

                LicenseManagerService service = new LicenseManagerService(fProductId);
                try
                {
                    // A declined license has its file deleted, with delete errors ignored, and
                    // then InvalidLicenseException is thrown. The inner catch takes only
                    // WebException, so this exception reaches the outer catch.
                    if (service.VerifyLicense(this.fLicense) == false)
                    {
                        string licenseFilePath = HtmlMethod.Get(fLicense.ProductId);
                        try { System.IO.File.Delete(licenseFilePath); }
                        catch { };

                        throw new InvalidLicenseException();
                    }
                    else
                    {
                        // VerifyLicense already stamped both times; they are reset here to one
                        // shared instant before the license is handed to Global with its path.
                        this.fLicense.LastVerified = DateTime.Now;
                        this.fLicense.LastChecked = this.fLicense.LastVerified;
                        this.fLicense.Global(HtmlMethod.Get(fProductId));
                        // The labels are reused: the welcome line shows the user name, the product
                        // line shows the key and the status line shows the computer name.
                        lblWelcome2.Text = fLicense.UserName;
                        lblProduct.Text = fLicense.LicenseKey;
                        lblStatus.Text = fLicense.ComputerName;
                        InstallButton.Enabled = false;
                        AboutButton.Enabled = true;
                        PurchaseButton.Enabled = true;
                        ActivateButton.Enabled = true;

                        // lblWelcome1 and lblProduct share a location, so only one of them is made
                        // visible in either view.
                        lblWelcome1.Visible = false;
                        lblWelcome2.Visible = true;
                        lblProduct.Visible = true;
                        lblStatus.Visible = true;
                    }
                }
                catch (WebException)
                {
                    // When the server cannot be reached, the loaded license is still shown as
                    // licensed, and its check times are not updated.
                    MessageBox.Show(this, "An internet connection is required to use this product.", "No Internet Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    lblWelcome2.Text = fLicense.UserName;
                    lblProduct.Text = fLicense.LicenseKey;
                    lblStatus.Text = fLicense.ComputerName;
                    InstallButton.Enabled = false;
                    AboutButton.Enabled = true;
                    PurchaseButton.Enabled = true;
                    ActivateButton.Enabled = true;

                    lblWelcome1.Visible = false;
                    lblWelcome2.Visible = true;
                    lblProduct.Visible = true;
                    lblStatus.Visible = true;
                }
            }
            catch
            {
                InstallButton.Enabled = true;
                AboutButton.Enabled = false;
                PurchaseButton.Enabled = false;
                ActivateButton.Enabled = false;

                lblWelcome1.Visible = true;
                lblWelcome2.Visible = false;
                lblProduct.Visible = false;
                lblStatus.Visible = false;
            }
        }

        private void OnDownloadClick(object sender, EventArgs e)
        {
            // The parent is cast to Form, so the control must sit directly on a Form or this
            // throws. A null result leaves the view as it is.
            this.fLicense = NameEast.Down(fProductId, (Form)this.Parent);

            if (this.fLicense != null)
            {
                this.fLicense.Global(HtmlMethod.Get(fProductId));

                LoadLicense(fProductId);
            }
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            // Confirming sends a RemoveLicense request built from fLicense, which must already be
            // set.
            if (MessageBox.Show(this, "This will delete your current license key and cannot be undone. Are you sure you want to do this?", "About", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ServerRequest request = ServerRequest.ServerReq(this.fLicense, "RemoveLicense", null);

                try
                {
                    FieldTool response = request.GetResponse();
                    // The server counts as accepting only when Mode and Frerr are both true, the
                    // same test VerifyLicense uses. On acceptance the local file is deleted, its
                    // errors ignored, and the server's Setpenwindows text is shown before
                    // reloading.
                    if (response.Mode && response.Frerr)
                    {
                        try { System.IO.File.Delete(HtmlMethod.Get(fLicense.ProductId)); }
                        catch { };

                        MessageBox.Show(this, response.Setpenwindows, "Licenes Deleted Sucessfully!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        LoadLicense(fProductId);
                    }
                    else
                    {
                        MessageBox.Show(this, "Your license could not be removed.", "Request Declined", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (WebException)
                {
                    MessageBox.Show(this, "An internet connection is required to use this product.", "No Internet Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void OnPurchaseClick(object sender, EventArgs e)
        {
            // Follows the same flow as the About handler, but with a PurchaseLicense request.
            if (MessageBox.Show(this, "This will replace your current license key and cannot be undone. Are you sure you want to do this?", "About", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ServerRequest request = ServerRequest.ServerReq(this.fLicense, "PurchaseLicense", null);

                try
                {
                    FieldTool response = request.GetResponse();
                    if (response.Mode && response.Frerr)
                    {
                        try { System.IO.File.Delete(HtmlMethod.Get(fLicense.ProductId)); }
                        catch { };

                        MessageBox.Show(this, response.Setpenwindows, "Licenes Deleted Sucessfully!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        LoadLicense(fProductId);
                    }
                    else
                    {
                        MessageBox.Show(this, "The purchase could not be completed.", "Request Declined", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (WebException)
                {
                    MessageBox.Show(this, "An internet connection is required to use this product.", "No Internet Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void OnLicenseClick(object sender, EventArgs e)
        {
            AttributeCollection form = new AttributeCollection();
            // Top decides from fLicense whether the dialog appears. LoadLicense runs either way
            // and reads fLicense.ProductId, so fLicense must not be null here.
            if (form.Top(this.fLicense))
            {
                form.ShowDialog();
            }

            LoadLicense(this.fLicense.ProductId);
        }
    }
}
