/*
 * Host adaptation (Mono): the hex view of the BLOB editor (MS HEX tab) is a ByteViewer from
 * System.Design. Under Mono none of its methods is implemented; they throw, already when the
 * control is laid out, so the editor's Load stops. Under Mono this subclass shows the bytes in a
 * read-only text box of its own (hex dump, ANSI or Unicode text, as the display modes say); under
 * .NET every call goes to ByteViewer itself.
 */
using System;
using System.ComponentModel.Design;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_byte_viewer : ByteViewer
    {
        private static readonly bool pr_mono = Type.GetType("Mono.Runtime") != null;
        private readonly TextBox pr_tbox = null;
        private byte[] pr_bytes = new byte[0];
        private DisplayMode pr_modus = DisplayMode.Auto;

        internal cls_byte_viewer()
        {
            if (!pr_mono) { return; }

            pr_tbox = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both };
            this.Controls.Add(pr_tbox);
        }

        /// <summary>The text the box shows (Mono), for the display mode in force.</summary>
        internal string p_text
        {
            get { return pr_tbox == null ? null : pr_tbox.Text; }
        }

        public override void SetBytes(byte[] bytes)
        {
            if (!pr_mono) { base.SetBytes(bytes); return; }
            pr_bytes = bytes ?? new byte[0];
            pr_v_anzeigen();
        }

        public override byte[] GetBytes()
        {
            return pr_mono ? pr_bytes : base.GetBytes();
        }

        public override void SetDisplayMode(DisplayMode mode)
        {
            if (!pr_mono) { base.SetDisplayMode(mode); return; }
            pr_modus = mode;
            pr_v_anzeigen();
        }

        public override DisplayMode GetDisplayMode()
        {
            return pr_mono ? pr_modus : base.GetDisplayMode();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!pr_mono) { base.OnLayout(e); return; }
            pr_tbox.Bounds = this.ClientRectangle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!pr_mono) { base.OnPaint(e); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!pr_mono) { base.OnKeyDown(e); }
        }

        /// <summary>Auto and Hexdump show 16 bytes a line: address, hex values, characters.</summary>
        private void pr_v_anzeigen()
        {
            if (pr_modus == DisplayMode.Ansi) { pr_tbox.Text = Encoding.Default.GetString(pr_bytes); return; }
            if (pr_modus == DisplayMode.Unicode) { pr_tbox.Text = Encoding.Unicode.GetString(pr_bytes); return; }

            StringBuilder l_sb = new StringBuilder();
            for (int l_i = 0; l_i < pr_bytes.Length; l_i += 16)
            {
                int l_anzahl = Math.Min(16, pr_bytes.Length - l_i);
                l_sb.Append(l_i.ToString("X8")).Append("  ");
                for (int l_j = 0; l_j < 16; l_j++) { l_sb.Append(l_j < l_anzahl ? pr_bytes[l_i + l_j].ToString("X2") + " " : "   "); }
                l_sb.Append(' ');
                for (int l_j = 0; l_j < l_anzahl; l_j++) { byte l_b = pr_bytes[l_i + l_j]; l_sb.Append(l_b < 32 || l_b > 126 ? '.' : (char)l_b); }
                l_sb.Append(Environment.NewLine);
            }
            pr_tbox.Text = l_sb.ToString();
        }
    }
}
