// Stands in for NJFLib.Controls.CollapsibleSplitter: a Splitter whose click hides or shows ControlToHide.
using System;
using System.Windows.Forms;

namespace NJFLib.Controls
{
    public enum VisualStyles
    {
        Mozilla
    }

    public class CollapsibleSplitter : Splitter
    {
        private bool m_bCollapsed;

        public int AnimationDelay { get; set; }
        public int AnimationStep { get; set; }
        public Border3DStyle BorderStyle3D { get; set; }
        public Control ControlToHide { get; set; }
        public bool ExpandParentForm { get; set; }
        public bool UseAnimations { get; set; }
        public VisualStyles VisualStyle { get; set; }

        public bool IsCollapsed
        {
            get { return m_bCollapsed; }
        }

        /// <summary>
        /// The state changes before Click is raised, so a Click handler reads the new IsCollapsed.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            m_bCollapsed = !m_bCollapsed;
            if (ControlToHide != null)
            {
                ControlToHide.Visible = !m_bCollapsed;
            }
            base.OnClick(e);
        }
    }
}
