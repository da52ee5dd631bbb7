/*
 * Registration dialog that collects a user name and license key, adds this machine's identifiers
 * and asks LicenseManagerService to verify them. The caller learns the outcome from DialogResult:
 * OK after a successful verification, Cancel after a confirmed cancel. A declined or unreachable
 * check keeps the dialog open for another try. With the control box off, these two buttons are the
 * ones that set a result.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace MelsaTec
{
    /// <summary>
    /// A RegLicForm.
    /// </summary>
    public class RegLicForm : System.Windows.Forms.Form
    {
        public System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                this.components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Designer

        private void InitializeComponent()
        {
            this.uiPropertyGrid = new MelsaTec.HeaderChangedAssembly();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblUsage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // uiPropertyGrid
            // 
            this.uiPropertyGrid.txtLicenseKey.Text = string.Empty;
            this.uiPropertyGrid.Location = new System.Drawing.Point(12, 40);
            this.uiPropertyGrid.Name = "uiPropertyGrid";
            this.uiPropertyGrid.Size = new System.Drawing.Size(379, 100);
            this.uiPropertyGrid.TabIndex = 0;
            this.uiPropertyGrid.txtUserName.Text = string.Empty;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "Submits the information you entered above. You can update it later.";
            this.btnSave.AccessibleName = "Save";
            this.btnSave.Location = new System.Drawing.Point(92, 153);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Cancels the registration and exits the program.";
            this.btnCancel.AccessibleName = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(236, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new System.Drawing.Point(18, 20);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new System.Drawing.Size(366, 13);
            this.lblUsage.TabIndex = 3;
            this.lblUsage.Text = "To use this product, please enter your registration information below.";
            // 
            // RegLicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 200);
            this.ControlBox = false;
            this.Controls.Add(this.lblUsage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.uiPropertyGrid);
            this.Name = "RegLicForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public HeaderChangedAssembly uiPropertyGrid;
        public Button btnSave;
        public Button btnCancel;
        public Label lblUsage;
        /// <summary>
        /// Filled in by OnSaveClick. Its ProductId is never set by this form, so the value the
        /// caller placed on this public field is the one that gets verified.
        /// </summary>
        public NameEast fLicense = new NameEast();

        public RegLicForm() : base()
		{
			this.InitializeComponent();
		}

		public void OnCancelClick( object sender, EventArgs e )
		{
			if( MessageBox.Show( this, "Are you sure you want to cancel? The software will close now if you do.", "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		/// <summary>
		/// Called when the save button is clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
        public void OnSaveClick(object sender, EventArgs e)
        {
            fLicense.UserName = uiPropertyGrid.txtUserName.Text;
            fLicense.LicenseKey = uiPropertyGrid.txtLicenseKey.Text;
            // The drive serial and MAC values come from AssemblyProxyStyle's Try and Get and are
            // sent together with the machine name and key.
            fLicense.HardDriveSerialNumber = AssemblyProxyStyle.Try();
            fLicense.ComputerName = System.Environment.MachineName;
            fLicense.MacAddress = AssemblyProxyStyle.Get();

            LicenseManagerService service = new LicenseManagerService(fLicense.ProductId);

            try
            {
                // On decline the form stays open and the entered text stays in its boxes, so the
                // user can correct it.
                if (service.VerifyLicense(fLicense) == false)
                {
                    MessageBox.Show(this, "The information you provided is not valid. Please take care to enter it exactly as it was provided to you.", "License Declined", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    MessageBox.Show(this, "Thank you! Tou have been successfully registred.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (WebException)
            {
                MessageBox.Show(this, "An internet connection is required to use this product.", "No Internet Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
