/*
 * Modal editor of an employee's family, first and birth name in Unicode. The names a caller reads back are
 * restricted to the TorderelSet (any other text element becomes the substitution mark), and their ANSI
 * forms are those names transliterated into Windows-1252. Fokus selects the field that has the focus when
 * the dialog opens (0 first name, 1 family name, 2 birth name), and HwndParent is the native window that
 * owns the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Pws.LugNils.TE.MAUF.Encoding;

namespace Torderel.Pws.LugNils.TE.MAUF.Presentation
{
	public class frmEmployeeUnicodeName : Form
	{
		private TextBox txtVorname;
		private TextBox txtFamilienname;
		private TextBox txtGeburtsname;
		private Button btnOk;
		private Button btnAbbrechen;

		public frmEmployeeUnicodeName()
		{
			InitializeComponent();
		}

		public int Fokus { get; set; }

		public IntPtr HwndParent { get; set; }

		public String EmployeeFirstName
		{
			get { return TorderelSetEncoder.UnicodeToTorderelSet(txtVorname.Text); }
			set { txtVorname.Text = value; }
		}

		public String EmployeeName
		{
			get { return TorderelSetEncoder.UnicodeToTorderelSet(txtFamilienname.Text); }
			set { txtFamilienname.Text = value; }
		}

		public String EmployeeBirthName
		{
			get { return TorderelSetEncoder.UnicodeToTorderelSet(txtGeburtsname.Text); }
			set { txtGeburtsname.Text = value; }
		}

		public String EmployeeAnsiFirstName
		{
			get { return TorderelSetEncoder.TorderelSetToCp1252(EmployeeFirstName); }
		}

		public String EmployeeAnsiName
		{
			get { return TorderelSetEncoder.TorderelSetToCp1252(EmployeeName); }
		}

		public String EmployeeAnsiBirthName
		{
			get { return TorderelSetEncoder.TorderelSetToCp1252(EmployeeBirthName); }
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// The native owner window makes the dialog modal to the host.
				var createParams = base.CreateParams;
				if (HwndParent != IntPtr.Zero)
				{
					createParams.Parent = HwndParent;
				}

				return createParams;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			var fields = new[] { txtVorname, txtFamilienname, txtGeburtsname };
			ActiveControl = fields[Fokus >= 0 && Fokus < fields.Length ? Fokus : 0];
		}

		private void InitializeComponent()
		{
			txtVorname = AddField("Vorname", 0);
			txtFamilienname = AddField("Familienname", 1);
			txtGeburtsname = AddField("Geburtsname", 2);
			btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 104), Size = new Size(90, 26) };
			btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(314, 104), Size = new Size(90, 26) };
			Controls.Add(btnOk);
			Controls.Add(btnAbbrechen);
			AcceptButton = btnOk;
			CancelButton = btnAbbrechen;
			Text = "Name des Mitarbeiters (Unicode)";
			ClientSize = new Size(416, 142);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		private TextBox AddField(String aText, int aRow)
		{
			var lLabel = new Label { Text = aText + ":", Location = new Point(12, 15 + aRow * 30), Size = new Size(100, 20) };
			var lTextBox = new TextBox { Name = "txt" + aText, Location = new Point(116, 12 + aRow * 30), Size = new Size(288, 20), TabIndex = aRow };
			Controls.Add(lLabel);
			Controls.Add(lTextBox);
			return lTextBox;
		}
	}
}
