/*
 * Initializes a column object: p_f_initialisieren checks the table and the name, stores them on
 * the inherited column fields, and builds a tree node for the column through cls_code_treenode.
 * Errors are reported through the shared flag cls_statics.p_eigenschaften.p_stop, which each step
 * checks before it continues.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

namespace ns_gartaria
{
    [Serializable]
    class cls_fb_spalte : cls_fb_spalte_basis
    {
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;
        private TreeNode pr_tn_fb_spalte = null;
        internal TreeNode p_tn_fb_spalte
        {
            get { return pr_tn_fb_spalte; }
            set { pr_tn_fb_spalte = value; }
        }

        internal cls_fb_spalte()
        {
        }

        /// <summary>
        /// initialisiert die Klasse
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_tabelle_basis l_fb_tabelle_basis, string l_name)
        {
            cls_startwerte.p_v_default();

            bool l_returnwert = false;
            Int32 l_zaehler_fehler = 0;
            byte l_durchlauf = 1;

            l_returnwert = false;

            // Runs once so that break can skip the remaining checks. Each check raises
            // l_zaehler_fehler first, so the reported number tells which check failed: 1 for a
            // null table and 2 for a null or empty name.
            for (byte b = 1; b == 1; ++b)
            {
                l_zaehler_fehler = checked(l_zaehler_fehler + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_zaehler_fehler = checked(l_zaehler_fehler + 1);

                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            // A set stop flag makes l_durchlauf 0, so the assignment loop below does not run and
            // false is returned.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_durchlauf = 0;
            }

            for (byte b = 1; b == l_durchlauf; ++b)
            {
                this.p_fb_tabelle_basis = null;
                this.p_fb_tabelle_basis = l_fb_tabelle_basis;

                this.p_ColumnName = string.Empty;
                this.p_ColumnName = l_name;

                this.p_dgv_daten_sichtbarkeit = true;

                this.p_tn_fb_spalte = null;
                // The node is built from this object after its name and table are stored. A null
                // node is reported with number 3 and leaves the result false.
                this.p_tn_fb_spalte = cls_code_treenode.p_f_tn_generieren(this, pc_enum.tn_typ.spalte, l_fb_tabelle_basis);

                l_zaehler_fehler = checked(l_zaehler_fehler + 1);

                if (this.p_tn_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_returnwert = true;
            }

            
            return l_returnwert;
        }
    }
}
