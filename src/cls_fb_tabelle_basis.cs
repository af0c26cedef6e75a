/*
 * Holds the state shared by every table-like object: its database, name and type, its column,
 * trigger and primary-key lists, and data tables for columns, rows, relations, default values and
 * nullable columns. It also keeps refresh times and two-element int arrays for the grid forms that
 * show it. Derived classes call p_f_initialisieren_basis first to fill all of this. Dispose
 * releases the data tables through cls_dispose and drops every reference, including the form
 * references.
 */
using FirebirdSql.Data.FirebirdClient;
using System;





namespace ns_gartaria
{
    [Serializable]
    class cls_fb_tabelle_basis : IDisposable
    {
        /// <summary>
        /// References to the forms that show this table's data, its columns, the insert dialog and
        /// column visibility. They stay null until set from outside this class, and Dispose clears
        /// them.
        /// </summary>
        internal frm_dgv p_frm_dgv_daten { get; set; } = null;
        internal frm_dgv p_frm_dgv_spalten { get; set; } = null;
        internal frm_einfuegen p_frm_einfuegen { get; set; } = null;
        internal frm_dgv_spalten_sichtbarkeit p_frm_dgv_spalten_sichtbarkeit { get; set; } = null;
        //--------------------------------------------------------------------

        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;

        /// <summary>
        /// Backing field for p_liste_fb_spalten; Dispose clears both names, which refer to the same
        /// storage.
        /// </summary>
        private cls_liste_fb_spalten pr_fb_spalten = null;

        internal cls_liste_fb_spalten p_liste_fb_spalten
        {
            get
            {
                return pr_fb_spalten;
            }
            set
            {
                pr_fb_spalten = value;
            }
        }




        private cls_liste_fb_triggers pr_fb_triggers = null;

        internal cls_liste_fb_triggers p_fb_triggers
        {
            get
            {
                return pr_fb_triggers;
            }
            set
            {
                pr_fb_triggers = value;
            }
        }



        private cls_liste_fb_primary_keys pr_fb_primary_keys = null;

        internal cls_liste_fb_primary_keys p_fb_primary_keys
        {
            get
            {
                return pr_fb_primary_keys;
            }
            set
            {
                pr_fb_primary_keys = value;
            }
        }






        /// <summary>
        /// Backing field for p_dt_fb_daten; writing it directly bypasses the column-name correction
        /// done in the property setter.
        /// </summary>
        private cls_datatable pr_dt_fb_daten = null;

        internal cls_datatable p_dt_fb_daten
        {
            get
            {
                return pr_dt_fb_daten;
            }
            // The value is stored first. If it is non-null and has at least one column, it is then
            // replaced by what p_f_spaltennamen_korrektur returns for it; a null or column-less
            // table is kept as given. p_fb_datenbank should be set before assigning, because it is
            // passed along.
            set
            {
                pr_dt_fb_daten = value;
                if (value != null)
                {
                    if (value.Columns.Count > 0)
                    {
                        pr_dt_fb_daten = cls_fb_db_lesen.p_f_spaltennamen_korrektur(p_fb_datenbank, null, this, pr_dt_fb_daten, null);
                    }
                }
            }
        }







        private cls_datatable pr_dt_fb_spalten = null;

        internal cls_datatable p_dt_fb_spalten
        {
            get
            {
                return pr_dt_fb_spalten;
            }
            // Same pattern as p_dt_fb_daten, but through the _v2 correction with " * " as the last
            // argument. Afterwards the getter returns the corrected table, which need not be the
            // object that was assigned.
            set
            {
                
                pr_dt_fb_spalten = value;
                if (value != null)
                {
                    if (value.Columns.Count > 0)
                    {
                        pr_dt_fb_spalten = cls_fb_db_lesen.p_f_spaltennamen_korrektur_v2(p_fb_datenbank, null, this, pr_dt_fb_spalten, " * ");
                    }
                }
            }
        }








        /// <summary>
        /// Relations, default values and nullable columns are plain stored tables with no
        /// correction on set.
        /// </summary>
        private cls_datatable pr_dt_fb_relations = null;

        internal cls_datatable p_dt_fb_relations
        {
            get
            {
                return pr_dt_fb_relations;
            }
            set
            {
                pr_dt_fb_relations = value;
            }
        }





        private cls_datatable pr_fb_tabelle_default_werte = null;

        internal cls_datatable p_fb_tabelle_default_werte
        {
            get
            {
                return pr_fb_tabelle_default_werte;
            }
            set
            {
                pr_fb_tabelle_default_werte = value;
            }
        }




        private cls_datatable pr_fb_tabelle_allowdbnull_spalten = null;

        internal cls_datatable p_fb_tabelle_allow_dbnull_spalten
        {
            get
            {
                return pr_fb_tabelle_allowdbnull_spalten;
            }
            set
            {
                pr_fb_tabelle_allowdbnull_spalten = value;
            }
        }




        /// <summary>
        /// Hidden from debugger views so only the property shows. new DateTime() starts it at
        /// DateTime.MinValue until a time is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        DateTime pr_dt_spalten_letzte_aktualisierung = new System.DateTime();

        internal System.DateTime p_dt_spalten_letzte_aktualisierung
        {
            get
            {
                return pr_dt_spalten_letzte_aktualisierung;
            }
            set
            {
                pr_dt_spalten_letzte_aktualisierung = value;
            }
        }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        System.DateTime pr_dt_daten_letzte_aktualisierung = new System.DateTime();

        internal System.DateTime p_dt_daten_letzte_aktualisierung
        {
            get
            {
                return pr_dt_daten_letzte_aktualisierung;
            }
            set
            {
                pr_dt_daten_letzte_aktualisierung = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        System.DateTime pr_fb_spalten_letzte_aktualisierung = new System.DateTime();

        internal System.DateTime p_fb_spalten_letzte_aktualisierung
        {
            get
            {
                return pr_fb_spalten_letzte_aktualisierung;
            }
            set
            {
                pr_fb_spalten_letzte_aktualisierung = value;
            }
        }





        /// <summary>
        /// Type name taken from cls_fb_tabellen_typ and passed in by the derived initialiser, such
        /// as the VIEW, TABLE or SYSTEM_TABLE name.
        /// </summary>
        internal string p_fb_tabellen_typ { get; set; } = null;

        internal string p_name { get; set; } = null;



        /// <summary>
        /// These nine arrays stay null until p_f_initialisieren_basis gives each of them two
        /// elements, both 0.
        /// </summary>
        internal int[] p_frm_dgv_daten_position { get; set; } = null;
        internal int[] p_frm_dgv_daten_groesse { get; set; } = null;
        internal int[] p_frm_dgv_daten_erste_zelle { get; set; } = null;


        internal int[] p_frm_dgv_spalten_position { get; set; } = null;
        internal int[] p_frm_dgv_spalten_groesse { get; set; } = null;
        internal int[] p_frm_dgv_spalten_erste_zelle { get; set; } = null;


        internal int[] p_frm_dgv_primary_key_position { get; set; } = null;
        internal int[] p_frm_dgv_primary_key_groesse { get; set; } = null;
        internal int[] p_frm_dgv_primary_key_erste_zelle { get; set; } = null;



        internal int p_index_dgv_erste_sichtbare_zeile { get; set; } = 0;
        internal int p_index_dgv_erste_sichtbare_spalte { get; set; } = 0;


        internal bool p_fb_spalten_aktuell { get; set; } = false;
        internal bool p_fb_daten_aktuell { get; set; } = false;


        internal cls_fb_tabelle_basis()
        {

        }


        /// <summary>
        /// Validates the database and name (steps 1 and 2 of li_i), then replaces every member with
        /// fresh objects and returns true. If a check fails, nothing is assigned and false is
        /// returned. The type name itself is not checked and may be null.
        /// </summary>
        internal bool p_f_initialisieren_basis(cls_fb_datenbank l_fb_datenbank, string l_name, string l_fb_tabellen_typ)
        {
            cls_startwerte.p_v_default();

            bool lf_ret = false;

            Int32 li_i = 0;

            // Single-pass loop; break leaves it as soon as p_stop is true after a check. The flag
            // is shared through cls_statics, so the test reads whatever value it holds at that
            // moment.
            for(byte li_d = 1; li_d == 1; ++li_d)
            {
                ++li_i;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                ++li_i;
                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                goto p_lbl_err;
            }




            // The database is assigned first because the p_dt_fb_spalten and p_dt_fb_daten setters
            // pass p_fb_datenbank to the correction functions.
            for (byte li_d = 1; li_d == 1; ++li_d)
            {
                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;


                p_name = string.Empty;
                p_name = l_name;


                p_fb_tabellen_typ = null;
                p_fb_tabellen_typ = l_fb_tabellen_typ;


                // New lists and tables replace any earlier ones, so calling this again gives the
                // object fresh instances throughout.
                p_liste_fb_spalten = null;
                p_liste_fb_spalten = new cls_liste_fb_spalten();

                p_fb_triggers = null;
                p_fb_triggers = new cls_liste_fb_triggers();

                p_fb_primary_keys = null;
                p_fb_primary_keys = new cls_liste_fb_primary_keys();


                p_dt_fb_spalten = null;
                p_dt_fb_spalten = new cls_datatable();
                // TableName is set on whatever the setter stored, which is the corrected table if
                // the new one already had columns.
                p_dt_fb_spalten.TableName = "spalten";

                p_dt_fb_daten = null;
                p_dt_fb_daten = new cls_datatable();
                p_dt_fb_daten.TableName = "daten";

                p_dt_fb_relations = null;
                p_dt_fb_relations = new cls_datatable();


                p_fb_tabelle_default_werte = null;
                p_fb_tabelle_default_werte = new cls_datatable();

                p_fb_tabelle_allow_dbnull_spalten = null;
                p_fb_tabelle_allow_dbnull_spalten = new cls_datatable();

                p_frm_dgv_daten_position = null;
                p_frm_dgv_daten_position = new Int32[2];

                p_frm_dgv_daten_groesse = null;
                p_frm_dgv_daten_groesse = new Int32[2];

                p_frm_dgv_daten_erste_zelle = null;
                p_frm_dgv_daten_erste_zelle = new Int32[2];

                p_frm_dgv_spalten_position = null;
                p_frm_dgv_spalten_position = new Int32[2];

                p_frm_dgv_spalten_groesse = null;
                p_frm_dgv_spalten_groesse = new Int32[2];

                p_frm_dgv_spalten_erste_zelle = null;
                p_frm_dgv_spalten_erste_zelle = new Int32[2];


                p_frm_dgv_primary_key_position = null;
                p_frm_dgv_primary_key_position = new Int32[2];

                p_frm_dgv_primary_key_groesse = null;
                p_frm_dgv_primary_key_groesse = new Int32[2];

                p_frm_dgv_primary_key_erste_zelle = null;
                p_frm_dgv_primary_key_erste_zelle = new Int32[2];


                lf_ret = true;
            }

           

        p_lbl_err:;

            return lf_ret;
        }
        //-----------------------------------------------------------------------------


        public void Dispose()
        {
            cls_startwerte.p_v_default();

            // Runs the shared cleanup with disposing true, then tells the garbage collector not to
            // finalize this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With l_disposing true, the five data tables are passed to cls_dispose and the results
        /// are stored back. In either case, all references, including forms and database, are then
        /// set to null. The forms themselves are not closed here.
        /// </summary>
        protected virtual void Dispose(bool l_disposing)
        {
            cls_startwerte.p_v_default();

            if (l_disposing)
            {
                pr_dt_fb_daten = cls_dispose.p_f_dispose_cls_datatable(pr_dt_fb_daten);
                // Each table is handled under both its field name and its property name. The
                // property getters read the same fields, so the second call receives what the
                // first one stored back.
                p_dt_fb_daten = cls_dispose.p_f_dispose_cls_datatable(p_dt_fb_daten);

                pr_dt_fb_spalten = cls_dispose.p_f_dispose_cls_datatable(pr_dt_fb_spalten);
                p_dt_fb_spalten = cls_dispose.p_f_dispose_cls_datatable(p_dt_fb_spalten);

                pr_dt_fb_relations = cls_dispose.p_f_dispose_cls_datatable(pr_dt_fb_relations);
                p_dt_fb_relations = cls_dispose.p_f_dispose_cls_datatable(p_dt_fb_relations);

                pr_fb_tabelle_default_werte = cls_dispose.p_f_dispose_cls_datatable(pr_fb_tabelle_default_werte);
                p_fb_tabelle_default_werte = cls_dispose.p_f_dispose_cls_datatable(p_fb_tabelle_default_werte);

                pr_fb_tabelle_allowdbnull_spalten = cls_dispose.p_f_dispose_cls_datatable(pr_fb_tabelle_allowdbnull_spalten);
                p_fb_tabelle_allow_dbnull_spalten = cls_dispose.p_f_dispose_cls_datatable(p_fb_tabelle_allow_dbnull_spalten);
            }

            p_frm_dgv_daten = null;
            p_frm_dgv_spalten = null;
            p_frm_einfuegen = null;
            p_frm_dgv_spalten_sichtbarkeit = null;

            p_fb_datenbank = null;
            pr_fb_spalten = null;
            p_liste_fb_spalten = null;
            pr_fb_triggers = null;
            p_fb_triggers = null;
            pr_fb_primary_keys = null;
            p_fb_primary_keys = null;
            pr_dt_fb_daten = null;
            // Setting the property to null skips the correction call, because the setter only
            // corrects non-null tables.
            p_dt_fb_daten = null;

            pr_dt_fb_spalten = null;
            p_dt_fb_spalten = null;

            pr_dt_fb_relations = null;
            p_dt_fb_relations = null;

            pr_fb_tabelle_default_werte = null;
            p_fb_tabelle_default_werte = null;

            pr_fb_tabelle_allowdbnull_spalten = null;
            p_fb_tabelle_allow_dbnull_spalten = null;
           
        }
    }
}
