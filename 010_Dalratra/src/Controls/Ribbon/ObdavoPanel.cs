using System;
using System.Drawing;

namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// The program's panel: an Elegant.Ui panel that holds other controls. Its colour scheme and
    /// state colours read the panel's back colour, so the program takes its form colour from it.
    /// Activated is raised when the focus enters the panel.
    /// </summary>
    public class ObdavoPanel : Elegant.Ui.Panel
    {
        /// <summary>A gradient of the scheme; both ends are the panel's back colour.</summary>
        public class Gradient
        {
            private readonly ObdavoPanel owner;
            internal Gradient(ObdavoPanel Owner) { owner = Owner; }
            public Color StartColor { get { return owner.BackColor; } }
            public Color EndColor { get { return owner.BackColor; } }
        }

        public class Scheme
        {
            internal Scheme(ObdavoPanel Owner) { BackGround1 = new Gradient(Owner); }
            public Gradient BackGround1 { get; private set; }
        }

        public class BackState
        {
            private readonly ObdavoPanel owner;
            internal BackState(ObdavoPanel Owner) { owner = Owner; }
            public Color Color1 { get { return owner.BackColor; } }
        }

        public class State
        {
            internal State(ObdavoPanel Owner) { Back = new BackState(Owner); }
            public BackState Back { get; private set; }
        }

        public event EventHandler Activated;

        public ObdavoPanel()
        {
            ColorScheme = new Scheme(this);
            StateCommon = new State(this);
        }

        public Scheme ColorScheme { get; private set; }
        public State StateCommon { get; private set; }

        /// <summary>The control that holds the panel's content: the panel itself.</summary>
        public System.Windows.Forms.Control ContainerControl
        {
            get { return this; }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Activated != null) Activated(this, e);
        }
    }
}
