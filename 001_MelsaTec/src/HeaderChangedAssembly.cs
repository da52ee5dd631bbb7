/*
 * Builds a user control with a labelled user-name text box and a labelled license-key box, and
 * exposes their texts as the UserName and LicenseKey properties. The constructor sets all layout
 * in code. Control names, label texts and accessibility strings come from constants.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MelsaTec
{
    public class HeaderChangedAssembly : UserControl
    {

        /// <summary>
        /// components is never assigned in this class. While it stays null, Dispose skips it and
        /// only the base control disposes its children.
        /// </summary>
        public System.ComponentModel.IContainer components;

        public TextBox txtUserName;
        public Label lblUserName;
        public Label lblSerialNumber;
        public FontsServicesBar txtLicenseKey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Reads and writes go straight to the text box, so the value is whatever was typed, with
        /// no trimming or checks.
        /// </summary>
        public string UserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }

        /// <summary>
        /// Passes through to the Text of the FontsServicesBar box.
        /// </summary>
        public string LicenseKey
        {
            get { return txtLicenseKey.Text; }
            set { txtLicenseKey.Text = value; }
        }

        public HeaderChangedAssembly()
        {
            this.txtUserName = new TextBox();
            this.lblUserName = new Label();
            this.lblSerialNumber = new Label();
            this.txtLicenseKey = new FontsServicesBar();
            // Layout is suspended while positions and sizes are set, so the control lays out once
            // at the end instead of after each change.
            this.SuspendLayout();
            this.txtUserName.AccessibleDescription = ErrorRequestMdi.BodyName;
            this.txtUserName.AccessibleName = ArgsPositionPseudo.Captureblt;
            this.txtUserName.Location = new Point(92, 30);
            this.txtUserName.Name = ManagementStringObject.Handle;
            this.txtUserName.Size = new Size(255, 20);
            // Tab indexes 0 to 3 put the user-name box first and the license-key box last.
            this.txtUserName.TabIndex = 0;
            this.lblUserName.AutoSize = true;
            // Both labels end at x 86 (48+38 and 18+68), six pixels left of the boxes at x 92.
            // They also sit 3 pixels lower than their boxes (33 vs 30, 59 vs 56) so the text lines
            // up.
            this.lblUserName.Location = new Point(48, 33);
            this.lblUserName.Name = PanelResults.NameRevocation;
            this.lblUserName.Size = new Size(38, 13);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = ExceptionAttributeOid.Arguments;
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new Point(18, 59);
            this.lblSerialNumber.Name = SignedColorLicense.Cert;
            this.lblSerialNumber.Size = new Size(68, 13);
            this.lblSerialNumber.TabIndex = 2;
            this.lblSerialNumber.Text = ConversionUriColor.Proxy;
            this.txtLicenseKey.AccessibleDescription = CodecCollection.ValueSep;
            this.txtLicenseKey.AccessibleName = DirectoryName.Already;
            this.txtLicenseKey.Location = new Point(92, 56);
            this.txtLicenseKey.Name = Protection.Metadata;
            this.txtLicenseKey.Size = new Size(255, 20);
            this.txtLicenseKey.TabIndex = 3;
            // With Font scaling, the 6×13 design size lets these pixel positions scale when the
            // hosting font differs.
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Name = NewsSocketBinder.Replace;
            this.Size = new Size(444, 237);
            this.ResumeLayout(false);
            // ResumeLayout(false) skips the pending layout, and PerformLayout then runs it once.
            this.PerformLayout();
        }
    }
}
