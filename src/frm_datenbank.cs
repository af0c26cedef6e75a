/*
 * Hosts the tree of one open database's objects and turns clicks and keys on it into quick views,
 * context menus, data views and column creation, then disconnects the database and closes its
 * related windows when the form closes. The tree's own expand and collapse are always cancelled in
 * BeforeExpand/BeforeCollapse, which only set the flags
 * p_treenode_wird_geoeffnet/p_treenode_wird_geschlossen. The following NodeMouseClick sees such a
 * flag and performs the change itself with the cancelling handler detached, refreshing a table's
 * or view's columns before expanding. Most steps store cls_stop.p_f_err's result in the shared
 * flag cls_statics.p_eigenschaften.p_stop and leave their do { } while (false) block with break
 * once it is set. p_f_initialisieren supplies the database, which Load, Shown, the quick view and
 * the closing cleanup read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace ns_gartaria
{
    public partial class frm_datenbank : Form
    {
        /// <summary>
        /// Node remembered by the AfterSelect handler while column multi-selection is on; every
        /// selection change first resets it to null, so outside multi-selection it stays null.
        /// </summary>
        internal System.Windows.Forms.TreeNode p_tn_fb_spalte_letzte_selektiert { get; set; } = null;
        /// <summary>
        /// Exposes the designer's tree control so code outside the form can fill and read the
        /// object tree.
        /// </summary>
        internal ns_bits_controls.uc_treeview p_trv_db_objekte
        {
            get
            {
                return trv_db_objekte;
            }
        }
        /// <summary>
        /// Title that Load prefers over the program title; null or empty means fall back.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;
        /// <summary>
        /// Gives outside code access to the close button, whose Click goes through Close and
        /// therefore through the closing cleanup.
        /// </summary>
        internal System.Windows.Forms.Button p_btn_beenden
        {
            get
            {
                return btn_beenden;
            }
        }
        /// <summary>
        /// Database shown by this window, set by p_f_initialisieren; Load, Shown, the quick view
        /// and the closing cleanup all read it.
        /// </summary>
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;
        /// <summary>
        /// Menu built for the last right-clicked column node; it is the only menu kind kept in a
        /// form property, and each right-click on a column replaces it.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip PendingContextMenu { get; set; } = null;
        string prp_meldung = null;
        /// <summary>
        /// Status text mirrored into lbl_meldung.
        /// </summary>
        internal string p_meldung
        {
            get
            {
                return prp_meldung;
            }
            set
            {
                // Before InitializeComponent has created the label, the value is dropped entirely
                // and the backing field is not updated either.
                if (lbl_meldung == null)
                {
                    return;
                }
                // Setting the same text again is a no-op, so the label is only touched on a real
                // change.
                if (prp_meldung == value)
                {
                    return;
                }
                prp_meldung = value;
                lbl_meldung.Text = value;
            }
        }
        /// <summary>
        /// Set by the BeforeExpand handler when the tree tried to expand a node; the next
        /// NodeMouseClick consumes it and expands the clicked node itself.
        /// </summary>
        internal bool p_treenode_wird_geoeffnet { get; set; } = false;
        /// <summary>
        /// Set by the BeforeCollapse handler; the next NodeMouseClick consumes it and collapses the
        /// clicked node itself.
        /// </summary>
        internal bool p_treenode_wird_geschlossen { get; set; } = false;
        /// <summary>
        /// While true, left clicks on column nodes toggle their highlight instead of opening the
        /// quick view, double clicks are ignored, and AfterSelect removes every selection at once.
        /// </summary>
        internal bool p_fb_spalten_multiselektion { get; set; } = false;
        /// <summary>
        /// Refreshes the quick-view window for the clicked node and reports how long that took.
        /// Nothing happens unless the database has a quick-view window and that window is currently
        /// visible.
        /// </summary>
        private void pr_v_schnellansicht(System.Windows.Forms.TreeNode l_treenode)
        {
            cls_startwerte.p_v_default();
            DateTime l_start = default;
            DateTime l_stop = default;
            double l_ms = 0;
            bool l_ret = false;
            int i = 0;
            if (l_treenode == null)
            {
                return;
            }
            // p_fb_datenbank itself is read without a null check, so a database must have been set
            // through p_f_initialisieren before clicks reach this point.
            if (p_fb_datenbank.p_frm_schnellansicht == null)
            {
                return;
            }
            if (p_fb_datenbank.p_frm_schnellansicht.Visible == false)
            {
                return;
            }
            l_start = default;
            // Timing starts just before the refresh call, so the figure covers only
            // cls_menue_code.p_f_schnellansicht, which receives the node's Name as its key.
            l_start = System.DateTime.Now;
            l_ret = false;
            l_ret = cls_menue_code.p_f_schnellansicht(p_fb_datenbank, l_treenode.Name); i = checked(i + 1);
            if (l_ret == false)
            {
                // The step counter i (here 1) is passed as text so the error report can tell which
                // call failed.
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return;
            }
            l_stop = default;
            l_stop = System.DateTime.Now;
            l_ms = 0;
            // Example: start 10:00:00.100 and stop 10:00:00.350 give 250, which appears in the
            // quick-view window's status line.
            l_ms = (l_stop - l_start).TotalMilliseconds;
            p_fb_datenbank.p_frm_schnellansicht.p_meldung = cls_texte.p_f_format(new object[] { "Eingelesen in [ms] : {0}", l_ms });
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return;
            }
        }
        /// <summary>
        /// Reloads the columns of a user table or view node and refreshes their display. Null
        /// nodes, nodes without a Tag and all other node kinds are left alone. Runs before a node
        /// is expanded, so its children are current when they appear.
        /// </summary>
        private void pr_v_spalten_aktualisieren(System.Windows.Forms.TreeNode l_treenode)
        {
            cls_fb_tabelle_basis l_fb_tabelle = null;
            object l_tag = null;
            bool l_ret = false;
            bool l_db_dummy_loeschen = false;
            bool l_db_dummy_wiederherstellen = false;
            int i = 0;
            do
            {
                if (l_treenode == null)
                {
                    break;
                }
                if (l_treenode.Tag == null)
                {
                    break;
                }
                l_tag = null;
                l_tag = l_treenode.Tag;
                // Exact type comparison, so subclasses of either type do not pass.
                if (l_tag.GetType() != typeof(cls_fb_user_tabelle) && l_tag.GetType() != typeof(cls_fb_view))
                {
                    break;
                }
                l_fb_tabelle = null;
                // User tables and views are read from the Tag through different converters, and
                // both yield the shared cls_fb_tabelle_basis used below.
                if (l_tag.GetType() == typeof(cls_fb_user_tabelle))
                {
                    l_fb_tabelle = cls_konvertierung.p_f_treenode_tag_als_fb_user_tabelle(l_treenode);
                }
                else if (l_tag.GetType() == typeof(cls_fb_view))
                {
                    l_fb_tabelle = cls_konvertierung.p_f_treenode_tag_als_fb_tabelle_basis(l_treenode);
                }
                i = checked(i + 1);
                // A failed conversion is reported as step 1.
                if (l_fb_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // Both flags are set only when the child list holds nothing but placeholders: no
                // children, a single child named dummy, or two children whose first is named
                // Trigger. Any other layout passes false for both to the column refresh.
                l_db_dummy_loeschen = false;
                l_db_dummy_wiederherstellen = false;
                if (l_treenode.Nodes.Count == 0)
                {
                    l_db_dummy_loeschen = true;
                    l_db_dummy_wiederherstellen = true;
                }
                else if (l_treenode.Nodes.Count == 1)
                {
                    if (l_treenode.Nodes[0].Name == "dummy")
                    {
                        // The dummy placeholder is removed here before the refresh, so the node is
                        // empty when its columns are rebuilt.
                        l_treenode.Nodes.RemoveAt(0);
                        l_db_dummy_loeschen = true;
                        l_db_dummy_wiederherstellen = true;
                    }
                }
                else if (l_treenode.Nodes.Count == 2)
                {
                    if (l_treenode.Nodes[0].Name == "Trigger")
                    {
                        l_db_dummy_loeschen = true;
                        l_db_dummy_wiederherstellen = true;
                    }
                }
                l_ret = false;
                // Failures are numbered by step: reloading the columns reports 2, refreshing their
                // display reports 3.
                l_ret = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle, l_db_dummy_loeschen, l_db_dummy_wiederherstellen);
                i = checked(i + 1);
                if (l_ret == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                l_ret = false;
                l_ret = cls_code_fb.p_f_fb_tabelle_spalten_anzeige_aktualisieren(l_fb_tabelle);
                i = checked(i + 1);
                if (l_ret == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            while (false);
            // Runs after every exit from the block, including after an error, as long as a table
            // was resolved. It sets the program function to none with sub-function
            // datenbank_schliessen for that table's database.
            if (l_fb_tabelle != null)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle.p_fb_datenbank);
            }
            l_fb_tabelle = null;
            l_tag = null;
        }
        /// <summary>
        /// Opens the context menu that matches the node's Tag type. Menus for tree-level objects
        /// appear at the current cursor position; the column menu appears relative to the tree at
        /// the click coordinates taken from the mouse event.
        /// </summary>
        private void pr_v_kontextmenu_oeffnen(System.Windows.Forms.TreeNode l_treenode, int p_mouse_click_x, int p_mouse_click_y)
        {
            cls_startwerte.p_v_default();
            cls_fb_user_tabelle l_fb_user_tabelle = null;
            cls_fb_system_tabellen l_fb_system_tabellen = null;
            cls_fb_system_tabelle l_fb_system_tabelle = null;
            cls_fb_view l_fb_view = null;
            cls_fb_spalte l_fb_spalte = null;
            cls_fb_trigger l_fb_trigger = null;
            cls_fb_generator l_fb_generator = null;
            System.Windows.Forms.ContextMenuStrip l_cms = null;
            object l_tag = null;
            int i = 0;
            do
            {
                if (l_treenode == null)
                {
                    break;
                }
                if (l_treenode.Tag == null)
                {
                    break;
                }
                // Right-clicking first makes the clicked node the tree's SelectedNode, before any
                // menu is built.
                trv_db_objekte.SelectedNode = l_treenode;
                l_tag = null;
                l_tag = l_treenode.Tag;
                // The menu is chosen by exact Tag type; a Tag of any other type matches no branch
                // and no menu appears.
                if (l_tag.GetType() == typeof(cls_fb_user_tabellen))
                {
                    l_cms = null;
                    // p_f_cms_generieren may return null, in which case no menu is shown.
                    l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.user_tabellen);
                    if (l_cms != null)
                    {
                        l_cms.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_user_tabelle))
                {
                    // The add-column node also carries a user table as its Tag, but it gets no
                    // menu.
                    if (l_treenode.Name != "Spalte hinzufügen ...")
                    {
                        l_fb_user_tabelle = null;
                        l_fb_user_tabelle = cls_konvertierung.p_f_object_als_fb_user_tabelle(l_tag);
                        i = checked(i + 1);
                        if (l_fb_user_tabelle == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_cms = null;
                        l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.user_tabelle);
                        if (l_cms != null)
                        {
                            l_cms.Show(System.Windows.Forms.Cursor.Position);
                        }
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_spalte))
                {
                    l_fb_spalte = null;
                    l_fb_spalte = cls_konvertierung.p_f_object_als_fb_spalte(l_tag);
                    i = checked(i + 1);
                    if (l_fb_spalte == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // Columns whose grandparent's Name contains Abfragen get no menu; every column
                    // node is expected to have a grandparent here.
                    if (l_treenode.Parent.Parent.Name.Contains("Abfragen") == true)
                    {
                        break;
                    }
                    // The column menu is kept in PendingContextMenu and shown at the event's X/Y,
                    // which are client coordinates of the tree rather than screen coordinates.
                    PendingContextMenu = null;
                    PendingContextMenu = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.spalte);
                    if (PendingContextMenu != null)
                    {
                        PendingContextMenu.Show(trv_db_objekte, p_mouse_click_x, p_mouse_click_y);
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_views))
                {
                    l_cms = null;
                    l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.views);
                    if (l_cms != null)
                    {
                        l_cms.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_view))
                {
                    l_fb_view = null;
                    l_fb_view = cls_konvertierung.p_f_object_als_fb_view(l_tag);
                    i = checked(i + 1);
                    if (l_fb_view == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_cms = null;
                    l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.view);
                    if (l_cms != null)
                    {
                        l_cms.Show(System.Windows.Forms.Cursor.Position);
                    }
                    break;
                }
                else if (l_tag.GetType() == typeof(cls_fb_system_tabellen))
                {
                    // The system table group is only checked for a valid Tag; no menu is built for
                    // it.
                    l_fb_system_tabellen = null;
                    l_fb_system_tabellen = cls_konvertierung.p_f_object_als_fb_system_tabellen(l_tag);
                    i = checked(i + 1);
                    if (l_fb_system_tabellen == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_system_tabelle))
                {
                    // Single system tables, triggers and generators all follow one pattern:
                    // convert the Tag, report step 1 if that fails, then show the matching menu at
                    // the cursor.
                    l_fb_system_tabelle = null;
                    l_fb_system_tabelle = cls_konvertierung.p_f_object_als_fb_system_tabelle(l_tag);
                    i = checked(i + 1);
                    if (l_fb_system_tabelle == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_cms = null;
                    l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.system_tabelle);
                    if (l_cms != null)
                    {
                        l_cms.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_trigger))
                {
                    l_fb_trigger = null;
                    l_fb_trigger = cls_konvertierung.p_f_object_als_fb_trigger(l_tag);
                    i = checked(i + 1);
                    if (l_fb_trigger == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_cms = null;
                    l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.trigger);
                    if (l_cms != null)
                    {
                        l_cms.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
                else if (l_tag.GetType() == typeof(cls_fb_generator))
                {
                    l_fb_generator = null;
                    l_fb_generator = cls_konvertierung.p_f_object_als_fb_generator(l_tag);
                    i = checked(i + 1);
                    if (l_fb_generator == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_cms = null;
                    l_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.generator);
                    if (l_cms != null)
                    {
                        l_cms.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
            }
            while (false);
            l_fb_user_tabelle = null;
            l_fb_system_tabellen = null;
            l_fb_system_tabelle = null;
            l_fb_view = null;
            l_fb_spalte = null;
            l_fb_trigger = null;
            l_fb_generator = null;
            l_cms = null;
            l_tag = null;
        }
        /// <summary>
        /// Double-click handling. Nodes that are neither user tables nor views toggle open or
        /// closed; a table or view node shows its data; the add-column node under a table starts
        /// column creation.
        /// </summary>
        private void pr_v_linker_maus_button_double_click(System.Windows.Forms.TreeNode l_treenode)
        {
            cls_startwerte.p_v_default();
            cls_fb_tabelle_basis l_fb_tabelle = null;
            bool l_ret = false;
            int i = 0;
            do
            {
                if (l_treenode == null)
                {
                    break;
                }
                if (l_treenode.Tag == null)
                {
                    break;
                }
                if (l_treenode.Tag.GetType() != typeof(cls_fb_user_tabelle) && l_treenode.Tag.GetType() != typeof(cls_fb_view))
                {
                    // Expanding goes through pr_v_treenode_expand, so columns are refreshed and
                    // the cancelling BeforeExpand handler is bypassed. Afterwards the flags are
                    // reset, so no stale expand or collapse request is left for the next click.
                    if (l_treenode.IsExpanded == false)
                    {
                        this.pr_v_treenode_expand(l_treenode); this.pr_v_treenode_variablen_zuruecksezten();
                        break;
                    }
                    if (l_treenode.IsExpanded)
                    {
                        this.pr_v_treenode_collapse(l_treenode); this.pr_v_treenode_variablen_zuruecksezten();
                        break;
                    }
                }
                if (l_treenode.Tag.GetType() == typeof(cls_fb_user_tabelle))
                {
                    l_fb_tabelle = null;
                    l_fb_tabelle = cls_konvertierung.p_f_treenode_tag_als_fb_user_tabelle(l_treenode);
                }
                if (l_treenode.Tag.GetType() == typeof(cls_fb_view))
                {
                    l_fb_tabelle = null;
                    l_fb_tabelle = cls_konvertierung.p_f_treenode_tag_als_fb_tabelle_basis(l_treenode);
                }
                // The table is null when its converter fails; the method then ends quietly,
                // without an error report.
                if (l_fb_tabelle == null)
                {
                    break;
                }
                // The Name decides the action, because the add-column node and the table node
                // share the Tag type.
                if (l_treenode.Name != "Spalte hinzufügen ...")
                {
                    l_ret = false;
                    // The form is passed along with the table to the data view; a failure is
                    // reported as step 1.
                    l_ret = cls_menue_code.p_f_fb_tabelle_daten_anzeigen_v2(l_fb_tabelle, this);
                    i = checked(i + 1);
                    if (l_ret == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else if (l_treenode.Name == "Spalte hinzufügen ...")
                {
                    l_ret = false;
                    // Column creation gets only the table; a failure is reported as step 1.
                    l_ret = cls_menue_code.p_f_fb_spalte_anlegen(l_fb_tabelle);
                    i = checked(i + 1);
                    if (l_ret == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
            }
            while (false);
            l_fb_tabelle = null;
        }
        /// <summary>
        /// Toggles a column node's back colour between the selected colour and the default colour.
        /// Returns true only when it toggled; false means the click is not a multi-selection click
        /// and the caller falls back to the quick view. Example: a node already coloured
        /// p_color_tn_selektiert goes back to the default colour, so a second click deselects it.
        /// </summary>
        private bool pr_f_multiselection_treenode_einfaerben(System.Windows.Forms.TreeNode l_treenode)
        {
            bool l_ret = false;
            if (p_fb_spalten_multiselektion == false)
            {
                return l_ret;
            }
            if (l_treenode == null)
            {
                return l_ret;
            }
            if (l_treenode.Tag == null)
            {
                return l_ret;
            }
            if (l_treenode.Tag.GetType() != typeof(cls_fb_spalte))
            {
                return l_ret;
            }
            if (l_treenode.BackColor != cls_statics.p_color_tn_selektiert)
            {
                l_treenode.BackColor = cls_statics.p_color_tn_selektiert;
            }
            else
            {
                l_treenode.BackColor = cls_statics.p_color_fb_db_tn_backcolor_default;
            }
            l_ret = true;
            return l_ret;
        }
        /// <summary>
        /// Detaches the cancelling BeforeExpand handler for the duration of the call, so Expand
        /// takes effect. The handler is re-attached afterwards; if it stayed detached, the tree
        /// would expand nodes by itself without refreshing their columns.
        /// </summary>
        private void pr_v_treenode_expand(System.Windows.Forms.TreeNode l_treenode)
        {
            this.trv_db_objekte.BeforeExpand -= new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_expand);
            // Columns are refreshed before the node opens, so the expanded children match the
            // current database.
            this.pr_v_spalten_aktualisieren(l_treenode);
            l_treenode.Expand();
            this.trv_db_objekte.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_expand);
        }
        private void pr_v_treenode_collapse(System.Windows.Forms.TreeNode l_treenode)
        {
            // Same detach and re-attach pattern as expanding, but without any column refresh.
            this.trv_db_objekte.BeforeCollapse -= new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_collapse);
            l_treenode.Collapse();
            this.trv_db_objekte.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_collapse);
        }
        private void pr_v_treenode_variablen_zuruecksezten()
        {
            this.p_treenode_wird_geoeffnet = false;
            this.p_treenode_wird_geschlossen = false;
        }
        /// <summary>
        /// A flag left by BeforeExpand or BeforeCollapse means the tree's own toggle was cancelled,
        /// and this click now performs it for e.Node. Without a flag, a left click toggles
        /// multi-selection or opens the quick view, and a right click opens the context menu.
        /// </summary>
        private void pr_v_trv_db_objekte_node_mouse_click(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            bool l_ret = false;
            if (this.p_treenode_wird_geoeffnet)
            {
                this.pr_v_treenode_expand(e.Node); this.pr_v_treenode_variablen_zuruecksezten();
            }
            else if (this.p_treenode_wird_geschlossen)
            {
                this.pr_v_treenode_collapse(e.Node); this.pr_v_treenode_variablen_zuruecksezten();
            }
            else
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    l_ret = false;
                    l_ret = this.pr_f_multiselection_treenode_einfaerben(e.Node);
                    if (l_ret == true)
                    {
                        // After a toggle, the selection is cleared and focus moves to the label,
                        // so no node stays selected in the tree.
                        trv_db_objekte.SelectedNode = null;
                        lbl_meldung.Focus();
                    }
                    if (l_ret == false)
                    {
                        this.pr_v_schnellansicht(e.Node);
                    }
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    this.pr_v_kontextmenu_oeffnen(e.Node, e.X, e.Y);
                }
                // Flags are cleared on every path, so one pending request never applies to two
                // clicks.
                this.pr_v_treenode_variablen_zuruecksezten();
            }
        }
        /// <summary>
        /// Right double clicks, and any double click during multi-selection, are ignored.
        /// </summary>
        private void pr_v_trv_db_objekte_node_mouse_dbl_click(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }
            if (p_fb_spalten_multiselektion)
            {
                return;
            }
            this.pr_v_linker_maus_button_double_click(e.Node);
            this.pr_v_treenode_variablen_zuruecksezten();
            return;
        }
        /// <summary>
        /// Always cancels the tree's own expansion and only records the request.
        /// pr_v_treenode_expand and the keyboard handler detach this handler when they expand on
        /// purpose.
        /// </summary>
        private void pr_v_trv_db_objekte_before_expand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            this.p_treenode_wird_geoeffnet = true;
            this.p_treenode_wird_geschlossen = false;
            e.Cancel = true;
            return;
        }
        /// <summary>
        /// Counterpart for collapsing: it cancels the collapse and records the request for the next
        /// click.
        /// </summary>
        private void pr_v_trv_db_objekte_before_collapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            this.p_treenode_wird_geoeffnet = false;
            this.p_treenode_wird_geschlossen = true;
            e.Cancel = true;
            return;
        }
        /// <summary>
        /// In multi-selection mode, the node just selected is remembered and the selection is
        /// removed at once, so the tree never shows a selection. Outside that mode, the remembered
        /// node is cleared.
        /// </summary>
        private void pr_v_trv_db_objekte_after_select(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Mono raises AfterSelect without a node as well (on the mouse button's release while nothing is
            // selected); it would forget the remembered column, so it is passed over as .NET never raises it.
            if (e.Node == null)
            {
                return;
            }
            p_tn_fb_spalte_letzte_selektiert = null;
            if (p_fb_spalten_multiselektion == true)
            {
                p_tn_fb_spalte_letzte_selektiert = trv_db_objekte.SelectedNode;
                trv_db_objekte.SelectedNode = null;
            }
        }
        /// <summary>
        /// Ctrl+PageDown or Ctrl+numpad plus expands the selected node, and Ctrl+PageUp or
        /// Ctrl+numpad minus collapses it. The cancelling handler is detached for that call. Unlike
        /// expanding with the mouse, no column refresh happens here.
        /// </summary>
        private void pr_v_trv_db_objekte_keyup(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.trv_db_objekte.SelectedNode == null)
            {
                return;
            }
            // Modifiers must equal Control alone, so for example Ctrl+Shift+PageDown does not
            // match.
            if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.Next
                || e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.Add)
            {
                this.trv_db_objekte.BeforeExpand -= new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_expand);
                this.trv_db_objekte.SelectedNode.Expand();
                this.trv_db_objekte.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_expand);
            }
            else if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.Prior
                || e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract)
            {
                this.trv_db_objekte.BeforeCollapse -= new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_collapse);
                this.trv_db_objekte.SelectedNode.Collapse();
                this.trv_db_objekte.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_collapse);
            }
        }
        /// <summary>
        /// Builds the controls, joins the global window list and attaches all handlers; the closing
        /// cleanup removes the form from that list again.
        /// </summary>
        public frm_datenbank()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            // InitializeComponent must run before the control events are attached, because the
            // controls are created there.
            InitializeComponent();
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);
            Load += new System.EventHandler(this.pr_v_frm_load);
            Shown += new System.EventHandler(this.pr_v_frm_shown);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.pr_v_frm_closed);
            this.btn_beenden.Click += new System.EventHandler(this.pr_v_btn_beenden_click);
            this.trv_db_objekte.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.pr_v_trv_db_objekte_node_mouse_click);
            this.trv_db_objekte.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.pr_v_trv_db_objekte_node_mouse_dbl_click);
            this.trv_db_objekte.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_expand);
            this.trv_db_objekte.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.pr_v_trv_db_objekte_before_collapse);
            this.trv_db_objekte.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.pr_v_trv_db_objekte_after_select);
            this.trv_db_objekte.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pr_v_trv_db_objekte_keyup);
            // The default dialog result is Cancel; the close button sets the same value again.
            base.DialogResult = DialogResult.Cancel;
            this.Icon = ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }
        /// <summary>
        /// Stores the database to show. A null argument is reported as step 1, with the form's text
        /// in the report, and leaves the property unchanged. The result follows the shared p_stop
        /// flag after the check: true only when the flag is clear and the database was stored.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_ret = false;
            int i = 0;
            byte exit_do = 0;
            l_ret = false;
            do
            {
                i = checked(i + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", i));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            while (false);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                exit_do = 1;
            }
            // Runs at most once, because exit_do is set to 1 inside the body, so it acts as a
            // guarded block.
            while (exit_do == 0)
            {
                this.p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;
                l_ret = true;
                exit_do = 1;
            }
            return l_ret;
        }
        private void pr_v_frm_load(object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();
            // Title precedence is p_frm_titel first, then the program title; if both are empty,
            // the designer's text stays.
            if (string.IsNullOrEmpty(p_frm_titel) == false)
            {
                this.Text = p_frm_titel;
            }
            else
            {
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel) == false)
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }
            }
            if (p_fb_datenbank != null)
            {
                if (p_fb_datenbank.p_frm_datenbank_position != null)
                {
                    // The position array is read as [0]=Left and [1]=Top and needs at least two
                    // entries; a shorter array keeps the default placement.
                    if (p_fb_datenbank.p_frm_datenbank_position.Length > 1)
                    {
                        this.Left = p_fb_datenbank.p_frm_datenbank_position[0];
                        this.Top = p_fb_datenbank.p_frm_datenbank_position[1];
                    }
                }
                if (p_fb_datenbank.p_frm_datenbank_groesse != null)
                {
                    // The size array is ordered [0]=Height, [1]=Width, the reverse of Size's
                    // width-first order. Example: {400, 300} gives a window 300 wide and 400 high.
                    if (p_fb_datenbank.p_frm_datenbank_groesse.Length > 1)
                    {
                        this.Height = p_fb_datenbank.p_frm_datenbank_groesse[0];
                        this.Width = p_fb_datenbank.p_frm_datenbank_groesse[1];
                    }
                }
            }
            // Keeps the selected node highlighted while focus is elsewhere, such as on the label.
            trv_db_objekte.HideSelection = false;
            // Goes through the p_meldung setter: the stored null differs from the empty string, so
            // the designer's placeholder text in the label is cleared.
            p_meldung = string.Empty;
            lbl_meldung.Font = cls_statics.p_font_arial_8;
            lbl_meldung.ForeColor = cls_statics.p_color_blau;
        }
        private void pr_v_frm_shown(object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();
            // Colours the database's own node, in the tree that holds it, with the opened colour
            // and refreshes that tree; the closing cleanup resets the colour.
            if (p_fb_datenbank != null)
            {
                if (p_fb_datenbank.p_tn_fb_datenbank != null)
                {
                    p_fb_datenbank.p_tn_fb_datenbank.BackColor = cls_statics.p_color_fb_db_geoeffnet_farbe;
                    p_fb_datenbank.p_tn_fb_datenbank.TreeView.Refresh();
                }
            }
            lbl_meldung.Focus();
        }
        /// <summary>
        /// All cleanup runs in FormClosing, so closing via the button, the title bar or code takes
        /// the same path.
        /// </summary>
        private void pr_v_frm_closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();
            pr_v_frm_schliessen_aktionen();
        }
        private void pr_v_frm_closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            return;
        }
        /// <summary>
        /// Sets Cancel and closes the form. Close raises FormClosing, which does the disconnect. An
        /// exception thrown while closing goes to cls_try with step 1.
        /// </summary>
        private void pr_v_btn_beenden_click(object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            int i = 0;
            DialogResult = DialogResult.Cancel;
            try
            {
                i = checked(i + 1);
                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i));
            }
        }
        /// <summary>
        /// Disconnects the database, restores its tree node colours, closes every window listed for
        /// the database and finally removes this form from the global window list. When no
        /// database was set, it only removes this form from that list.
        /// </summary>
        private void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();

            Form l_frm = null;
            string l_msg = null;
            bool l_ret = false;
            bool l_res = false;
            int i = 0, t1 = 0, t2 = 0, j = 0;
            if (p_fb_datenbank == null)
            {
                cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
                return;
            }

            // Marks the running program function as a complete disconnect before anything else
            // happens.
            cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion = pc_enum.programm_funktion.datenbank_trennen_komplett;
            // Window values are saved first, before the database is disconnected.
            cls_code.p_v_fenster_werte_speichern(this.p_fb_datenbank, this);
            l_ret = false;
            // j numbers the steps here, so a failed disconnect is reported as step 1.
            l_ret = p_fb_datenbank.p_f_fb_db_trennen_komplett(); j = checked(j + 1);
            if (l_ret == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", j));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
            }
            // A failed disconnect is excused when the database is in fact fully closed: connection
            // object present and Closed, connection-string builder present with an empty string,
            // not marked open, and marked cleaned up. In that case the p_stop flag set just above
            // is cleared again.
            if (l_ret == false)
            {
                l_res = false;
                l_res = p_fb_datenbank != null;
                l_res = l_res && p_fb_datenbank.p_fb_connection != null;
                l_res = l_res && p_fb_datenbank.p_fb_connection.State == System.Data.ConnectionState.Closed;
                l_res = l_res && p_fb_datenbank.p_fb_connection_string_builder != null;
                l_res = l_res && string.IsNullOrEmpty(p_fb_datenbank.p_fb_connection_string_builder.ConnectionString);
                l_res = l_res && p_fb_datenbank.p_db_ist_geoeffnet == false;
                l_res = l_res && p_fb_datenbank.p_db_ist_aufgeraeumt;
                if (l_res)
                {
                    cls_statics.p_eigenschaften.p_stop = false;
                }
            }
            // Tree node colours are reset for this database; its own node then gets the default
            // colour, undoing the opened colour set in Shown.
            cls_code_treenode.p_v_tn_backgroundcolor_einstellen(this.p_fb_datenbank);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
            }
            if (p_fb_datenbank != null)
            {
                if (p_fb_datenbank.p_tn_fb_datenbank != null)
                {
                    p_fb_datenbank.p_tn_fb_datenbank.BackColor = cls_statics.p_color_fb_db_tn_backcolor_default;
                    p_fb_datenbank.p_tn_fb_datenbank.TreeView.Refresh();
                }
            }
            // Closes every window in the database's p_liste_fenster, always taking the first entry
            // and removing it, until the list is empty. t2 holds the count left after the previous
            // pass. If a pass ends with that same non-zero count, a warning asks the user to close
            // the rest by hand and the loop ends. Example: counts of 3, then 2, then 2 again end
            // with the warning.
            while (true)
            {
                i = p_fb_datenbank.p_liste_fenster.Count;
                if (i == 0)
                {
                    break;
                }
                l_frm = null;
                l_frm = p_fb_datenbank.p_liste_fenster[0];
                if (l_frm == null)
                {
                    p_fb_datenbank.p_liste_fenster.RemoveAt(0);
                    continue;
                }
                // A disposed window is closed only if it is still visible; once it is invisible,
                // it is removed from the list and the loop starts its next pass.
                if (l_frm.IsDisposed == true)
                {
                    if (l_frm.Visible == true)
                    {
                        try
                        {
                            t1 = checked(t1 + 1);
                            l_frm.Close();
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", t1));
                        }
                    }
                    if (l_frm.Visible == false)
                    {
                        if (p_fb_datenbank.p_liste_fenster.Contains(l_frm) == true)
                        {
                            p_fb_datenbank.p_liste_fenster.Remove(l_frm);
                        }
                        i = p_fb_datenbank.p_liste_fenster.Count;
                        continue;
                    }
                }
                if (l_frm.IsDisposed == false)
                {
                    if (l_frm.Visible == true)
                    {
                        try
                        {
                            t1 = checked(t1 + 1);
                            // Close is run through Invoke on the thread that owns the window's
                            // handle, so windows created on other threads can be closed as well.
                            // Exceptions are reported with the running count t1.
                            l_frm.Invoke((MethodInvoker)(() => { l_frm.Close(); }));
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", t1));
                        }
                    }
                    // The entry is removed even when Close threw, so each pass normally shrinks
                    // the list by one.
                    if (p_fb_datenbank.p_liste_fenster.Contains(l_frm) == true)
                    {
                        p_fb_datenbank.p_liste_fenster.Remove(l_frm);
                    }
                    i = p_fb_datenbank.p_liste_fenster.Count;
                    // On the first pass t2 is still 0, so the check can only trigger from the
                    // second pass on.
                    if (i == t2 && i != 0)
                    {
                        l_msg = string.Empty;
                        l_msg = "Es konnten nicht alle Fenster automatisch geschlossen werden.\r\nSchliessen Sie bitte die offenen Fenster manuell.";
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true, null);
                        break;
                    }
                    t2 = p_fb_datenbank.p_liste_fenster.Count;
                    continue;
                }
            }
            // Finally the form leaves the global window list it joined in the constructor.
            if (1 == 1)
            {
                cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
                l_frm = null;
            }
        }
    }
}
