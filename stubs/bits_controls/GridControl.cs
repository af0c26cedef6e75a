// Stand-in for the maker's control library (ns_bits_controls), written from the program's calls.
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

namespace ns_bits_controls
{
    /// <summary>
    /// Data grid of the forms: a DataGridView with a drawing freeze, the vertical scroll bar made
    /// visible to the forms, flags for moved and hidden columns, and the cell font and colour.
    /// </summary>
    public class GridControl : DataGridView
    {
        private bool pr_dgv_daten_einfrieren = false;
        private Bitmap pr_bild_eingefroren = null;

        /// <summary>
        /// The grid's vertical scroll bar; the forms read Visible and Width to fit a second grid
        /// beside it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScrollBar p_vscoll
        {
            get { return this.VerticalScrollBar; }
        }

        /// <summary>
        /// True freezes the grid's drawing: the picture at the moment of freezing stays on screen
        /// while the data behind it is rebuilt. False draws the grid anew.
        /// </summary>
        [DefaultValue(false)]
        public bool p_dgv_daten_einfrieren
        {
            get { return this.pr_dgv_daten_einfrieren; }
            set
            {
                if (this.pr_dgv_daten_einfrieren == value) return;

                if (value == true)
                {
                    // The picture is taken before the flag is set, so it shows the grid itself.
                    if (this.IsHandleCreated == true && this.Visible == true && this.Width > 0 && this.Height > 0)
                    {
                        this.pr_bild_eingefroren = new Bitmap(this.Width, this.Height);
                        this.DrawToBitmap(this.pr_bild_eingefroren, new Rectangle(0, 0, this.Width, this.Height));
                    }
                    this.pr_dgv_daten_einfrieren = true;
                }
                else
                {
                    this.pr_dgv_daten_einfrieren = false;
                    this.pr_v_bild_freigeben();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Whether the user has moved columns away from their original order. The forms set it when a
        /// column's display index changes and clear it after putting the order back; the grid also
        /// sets it itself when a display index change leaves the columns out of their original order.
        /// </summary>
        [DefaultValue(false)]
        public bool p_spalten_reihenfolge_geaendert { get; set; } = false;

        /// <summary>
        /// Whether columns of the grid are hidden; set by the column visibility dialog after it has
        /// counted the unchecked columns.
        /// </summary>
        [DefaultValue(false)]
        public bool p_spalten_ausgeblendet { get; set; } = false;

        /// <summary> Text colour of the cells (the default cell style's fore colour). </summary>
        public Color p_schrift_farbe
        {
            get { return this.DefaultCellStyle.ForeColor; }
            set { this.DefaultCellStyle.ForeColor = value; }
        }

        /// <summary> Font of the cells (the default cell style's font). </summary>
        public Font p_strift
        {
            get { return this.DefaultCellStyle.Font ?? this.Font; }
            set { this.DefaultCellStyle.Font = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.pr_dgv_daten_einfrieren == true)
            {
                if (this.pr_bild_eingefroren != null) e.Graphics.DrawImage(this.pr_bild_eingefroren, 0, 0);
                else e.Graphics.Clear(this.BackgroundColor);
                return;
            }
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.pr_dgv_daten_einfrieren == true) return;
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Mono's grid raises no RowHeaderMouseClick: for a click on a row header it is raised here, as the
        /// .NET grid does (the row header's context menu hangs on it).
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (System.Type.GetType("Mono.Runtime") == null) return;
            HitTestInfo l_treffer = this.HitTest(e.X, e.Y);
            if (l_treffer.Type != DataGridViewHitTestType.RowHeader) return;
            this.OnRowHeaderMouseClick(new DataGridViewCellMouseEventArgs(-1, l_treffer.RowIndex, e.X, e.Y, e));
        }

        /// <summary>
        /// Mono's grid selects the row when the right button is pressed on its header; .NET's keeps the
        /// selection (the row header menu offers Datensätze löschen or the Zeilenhöhe items by it).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (System.Type.GetType("Mono.Runtime") != null && e.Button == MouseButtons.Right && this.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.RowHeader) return;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The top-left cell on screen, as .NET gives it: Mono's grid gives back the cell last set (null before),
        /// even once its row has left the grid on reloading (column index -1).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataGridViewCell FirstDisplayedCell
        {
            get
            {
                if (System.Type.GetType("Mono.Runtime") == null) return base.FirstDisplayedCell;
                int l_zeile = this.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
                return l_zeile < 0 || this.FirstDisplayedScrollingColumnIndex < 0 ? null : this[this.FirstDisplayedScrollingColumnIndex, l_zeile];
            }
            set { base.FirstDisplayedCell = value; }
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            foreach (DataGridViewColumn l_spalte in this.Columns)
            {
                if (l_spalte.DisplayIndex != l_spalte.Index)
                {
                    this.p_spalten_reihenfolge_geaendert = true;
                    break;
                }
            }
            base.OnColumnDisplayIndexChanged(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Mono raises CellMouseUp only over cells; .NET also over the row and column headers
            // (index -1), where the forms open their header menus. Mono's OnCellMouseUp looks up a
            // cell, so the handlers of the event are called directly.
            if (System.Type.GetType("Mono.Runtime") == null) return;
            HitTestInfo l_hit = this.HitTest(e.X, e.Y);
            if (l_hit.Type == DataGridViewHitTestType.RowHeader || l_hit.Type == DataGridViewHitTestType.ColumnHeader || l_hit.Type == DataGridViewHitTestType.TopLeftHeader)
            {
                object l_schluessel = typeof(DataGridView).GetField("CellMouseUpEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)?.GetValue(null);
                (l_schluessel == null ? null : this.Events[l_schluessel] as DataGridViewCellMouseEventHandler)?.Invoke(this, new DataGridViewCellMouseEventArgs(l_hit.ColumnIndex, l_hit.RowIndex, e.X, e.Y, e));
            }
        }

        /// <summary>
        /// Host adaptation (Mono): Mono's grid makes no column for a byte[] (BLOB) field of its data
        /// source, where .NET makes an image column. The missing columns are put in at their place,
        /// bound to their field and marked auto-generated like the others, so a new binding
        /// replaces them too. Under .NET the columns exist and nothing is done.
        /// </summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            object l_liste = this.DataSource is IListSource ? ((IListSource)this.DataSource).GetList() : this.DataSource;
            if (l_liste is ITypedList && string.IsNullOrEmpty(this.DataMember))
            {
                int l_index = 0;
                foreach (PropertyDescriptor l_feld in ((ITypedList)l_liste).GetItemProperties(null))
                {
                    if (l_feld.PropertyType == typeof(byte[]) && !this.Columns.Contains(l_feld.Name))
                    {
                        var l_spalte = new DataGridViewImageColumn { Name = l_feld.Name, DataPropertyName = l_feld.Name, HeaderText = l_feld.DisplayName, ValueType = typeof(byte[]) };
                        typeof(DataGridViewColumn).GetMethod("set_AutoGenerated", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(l_spalte, new object[] { true });
                        this.Columns.Insert(System.Math.Min(l_index, this.Columns.Count), l_spalte);
                        typeof(DataGridViewColumn).GetMethod("set_DataColumnIndex", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(l_spalte, new object[] { l_index });
                    }
                    l_index++;
                }
            }
            base.OnDataBindingComplete(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true) this.pr_v_bild_freigeben();
            base.Dispose(disposing);
        }

        private void pr_v_bild_freigeben()
        {
            if (this.pr_bild_eingefroren == null) return;
            this.pr_bild_eingefroren.Dispose();
            this.pr_bild_eingefroren = null;
        }
    }
}
