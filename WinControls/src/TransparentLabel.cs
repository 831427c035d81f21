/*
 * A Label with a TransparentBk switch: assigning true turns on the user-paint and
 * transparent-backcolor styles, sets BackColor to Transparent and applies the styles. The flag
 * starts true, but the constructor applies no styles, so a new label stays opaque until
 * TransparentBk is assigned true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinControls
{
	/// <summary>
	/// Transparent background Label
	/// </summary>
	[ToolboxBitmap(typeof(Label))]
	public class TransparentLabel : Label
	{
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		[Description("Transparent background"), 
		Category("Appearance"),
		DefaultValue( true ) ]
		private bool m_bTransparent = true;

		public TransparentLabel():base()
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
				if (components != null) 
					components.Dispose();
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
			SetStyle(ControlStyles.SupportsTransparentBackColor, bSet);
			SetStyle(ControlStyles.UserPaint, bSet);
			if( bSet )
				BackColor = Color.Transparent;
			UpdateStyles();
		}
		public bool TransparentBk
		{
			get
			{
				return m_bTransparent;
			}
			set
			{
				m_bTransparent = value;
				// Only a true value reaches SetTransparent, so assigning false updates the flag
				// but leaves the styles and BackColor as they were.
				if( TransparentBk ) SetTransparent( m_bTransparent );
			}
		}
	}
}
