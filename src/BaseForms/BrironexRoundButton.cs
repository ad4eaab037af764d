/*
 * A button that is drawn flat, with no border width and with RoundBorder on; every constructor
 * applies this styling through InitializeComponent. The positional constructors then hand
 * placement, tab order, text and name to the base SetButtonProperty.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseForms
{
	public class BrironexRoundButton : BrironexControls.BrironexButton
	{
		#region Constructors

		public BrironexRoundButton(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}

		public BrironexRoundButton(IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name)
		{
			InitializeComponent();
			
			// The styling runs before the base setup, so SetButtonProperty works on an already
			// flat, round-bordered button.
			base.SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
		}

		public BrironexRoundButton(IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name, object Tag)
		{
			InitializeComponent();
			base.SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
			base.Tag = Tag;
		}

		#endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BrironexRoundButton
            // 
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.RoundBorder = true;            
            this.ResumeLayout(false);
            
        }
    }
}
