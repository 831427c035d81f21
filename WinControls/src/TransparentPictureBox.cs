using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinControls
{
	/// <summary>
	/// Transparent background PictureBox
	/// </summary>
	[ToolboxBitmap(typeof(PictureBox))]
	public class TransparentPictureBox : PictureBox
	{
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		// local area
		private bool m_bTransparent = false;

		/// <summary>
		/// The flag starts false, as TransparentBk's DefaultValue says. Transparency takes effect only
		/// once TransparentBk is assigned true.
		/// </summary>
		public TransparentPictureBox():base()
		{
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
		private void SetTransparent( bool bSet )
		{
			SetStyle(ControlStyles.DoubleBuffer, bSet);
			// Windows Forms rejects a transparent BackColor unless SupportsTransparentBackColor is
			// already set, so these styles must come before the assignment below.
			SetStyle(ControlStyles.SupportsTransparentBackColor, bSet);
			SetStyle(ControlStyles.UserPaint, bSet);
			if( bSet )
				BackColor = Color.Transparent;
			UpdateStyles();
		}
		[Browsable(true), 
		Description("Transparent background"), 
		Category("Appearance"),
		DefaultValue( false ) ]
		public bool TransparentBk
		{
			get
			{
				return m_bTransparent;
			}
			set
			{
				m_bTransparent = value;
				// Assigning false only stores the flag; styles applied earlier stay in place.
				if( TransparentBk ) SetTransparent( m_bTransparent );
			}
		}
	}
}
