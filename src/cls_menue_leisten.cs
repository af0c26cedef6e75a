/*
 * Builds the WinForms menu bars for two window layouts and supplies the DropDownOpening handlers
 * that decide which entries become usable. p_f_ml_generieren creates a MenuStrip and passes the
 * caller's object to every item it creates. It wires each top-level entry to one of the opening
 * handlers here and each sub-item to a click handler in cls_menue_events, then disables every item
 * except separators. When a dropdown opens, its handler re-enables sub-items, either all of them
 * or by conditions on shared flags in cls_statics.p_eigenschaften and on the database object
 * reached through the sender. All methods share the global p_stop flag: a failed check reports its
 * step number through cls_stop.p_f_err and stores the result in p_stop, and a set flag ends the
 * method's single-pass block early.
 */
namespace ns_gartaria;

/// <summary>
/// All members are static, and the class keeps no fields of its own; shared flags come from
/// cls_statics.p_eigenschaften.
/// </summary>
internal class cls_menue_leisten
{
    /// <summary>
    /// Returns a built MenuStrip with everything disabled, or null. It returns null when
    /// l_object_fuer_tag is null, when p_stop is already set on entry, or when building throws. For
    /// datenbank, l_cms_typ produces Datenbank, Anwender, Extras and Fenster. For datenbanken, it
    /// produces Datei, Datenbanken, Anwender, Extras and Hilfe.
    /// </summary>
    internal static System.Windows.Forms.MenuStrip p_f_ml_generieren(
        object l_object_fuer_tag,
        pc_enum.cms_typ l_cms_typ)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.MenuStrip v_result = null;
        System.Windows.Forms.ToolStripMenuItem v_tsmi = null;
        System.Windows.Forms.ToolStripMenuItem v_tsmi_unter = null;
        System.Windows.Forms.ToolStripItem v_tsi = null;
        bool v_ok = false;
        System.Windows.Forms.MenuStrip v_ml = null;
        int v_i = 0;
        int v_x = 0;
        int v_y_menue = 0;
        int v_y = 0;
        int v_unter_items = 0;
        int v_alle_items = 0;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_prozedur = 0;
        byte v_wiederhole = 0;

        v_ml = null;

        v_andernfalls = 1;

        v_prozedur = 1;

        // This for loop runs exactly once: the condition is 1 == 1, the counter then becomes 2,
        // and 2 != 1 ends it. It serves as a block that break can leave, and every method below
        // uses the same pattern.
        for (v_wiederhole = v_prozedur; v_wiederhole == v_andernfalls; v_wiederhole = (byte)(v_wiederhole + 1))
        {
            // v_schritt numbers the checks so that the string passed to cls_stop.p_f_err
            // identifies the one that failed. Here it is 1 for a null tag; below it is 2 for a
            // failed build.
            v_schritt = checked(v_schritt + 1);

            if (l_object_fuer_tag == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            // This is also true when p_stop was set before this call, so a pending stop makes the
            // method return null without building anything.
            if (cls_statics.p_eigenschaften.p_stop)
                break;
        }

        v_wiederhole = 0;

        // With v_andernfalls at 0, the next loop's condition 1 == 0 is false. The build pass is
        // skipped and v_ml stays null.
        if (cls_statics.p_eigenschaften.p_stop)
            v_andernfalls = 0;

        v_prozedur = 1;

        for (; v_prozedur == v_andernfalls; v_prozedur = (byte)(v_prozedur + 1))
        {
            v_result = null;

            v_result = new();
            // The ToolTipText set on the Anwender entries below only appears because this is set;
            // a MenuStrip does not show item tool tips by default.
            v_result.ShowItemToolTips = true;
            v_result.Tag = l_object_fuer_tag;

            try
            {
                // v_y_menue becomes 1 and serves as the identifier passed to cls_try.p_f_err if
                // building throws.
                v_y_menue = checked(v_y_menue + 1);

                v_ok = false;

                if (l_cms_typ == pc_enum.cms_typ.datenbank)
                {
                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank", "");

                    // p_v_tsmi_datenbank_opening enables exactly the three sub-items added below,
                    // with no conditions.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_datenbank_opening);

                    // MouseMove expects a MouseEventHandler while p_v_tsmi_click is given for both
                    // events. Delegate contravariance lets an (object, EventArgs) method accept
                    // MouseEventArgs, so one method can serve both.
                    v_tsmi.MouseHover += new System.EventHandler(cls_menue_events.p_v_tsmi_click);
                    v_tsmi.MouseMove += new System.Windows.Forms.MouseEventHandler(cls_menue_events.p_v_tsmi_click);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank aktualisieren", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_aktualisieren_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank intern bereinigen", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_intern_bereinigen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Verbindung Info", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_verbindung_info_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anwender", "");

                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_anwender_opening);

                    v_tsmi.ToolTipText = "Diese Funktionen können nur für" + "\r\n" + "lokale Datenbanken angewendet werden.";

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anwender anlegen ...", "");

                    // Under the lite flag only the caption gets the " (Pro)" suffix, and nothing
                    // here makes the item unusable. Compare Direkteingabe, which
                    // p_v_tsmi_fenster_opening keeps disabled under the same flag.
                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Anwender anlegen ..." + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_anwender_anlegen_click);

                    v_tsmi_unter.ToolTipText = "Diese Funktion kann nur für" + "\r\n" + "lokale Datenbanken angewendet werden.";

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anwender löschen ...", "");

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Anwender löschen ..." + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_anwender_loeschen_click);

                    v_tsmi_unter.ToolTipText = "Diese Funktion kann nur für" + "\r\n" + "lokale Datenbanken angewendet werden.";

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Extras", "");

                    // The singular p_v_tsmi_datenbank_extras_opening gates these two sub-items by
                    // configuration flags. Do not confuse it with the plural handler used in the
                    // other layout.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_datenbank_extras_opening);

                    v_tsmi.MouseHover += new System.EventHandler(cls_menue_events.p_v_tsmi_click);
                    v_tsmi.MouseMove += new System.Windows.Forms.MouseEventHandler(cls_menue_events.p_v_tsmi_click);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "SQL log schreiben", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_sql_log_schreiben_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "SQL log öffnen ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_sql_log_oeffnen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Fenster", "");

                    // p_v_tsmi_fenster_opening decides Direkteingabe and Schnellansicht from
                    // whether the database's windows exist and are visible.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_fenster_opening);

                    v_tsmi.MouseHover += new System.EventHandler(cls_menue_events.p_v_tsmi_click);
                    v_tsmi.MouseMove += new System.Windows.Forms.MouseEventHandler(cls_menue_events.p_v_tsmi_click);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Direkteingabe ...", "");

                    // The caption change only marks the entry. The actual lock for lite is applied
                    // when the Fenster dropdown opens.
                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Direkteingabe ..." + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_direktfenster_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Schnellansicht ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_schnellansicht_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);
                }
                else if (l_cms_typ == pc_enum.cms_typ.datenbanken)
                {
                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datei", "");

                    // The Datei handler enables only Beenden.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_datei_opening);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Beenden", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_beenden_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbanken", "");

                    // p_v_tsmi_datenbanken_opening stamps the database of the node selected in the
                    // tree onto six of the following sub-items before cls_menues adjusts their
                    // state.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_datenbanken_opening);

                    // These are bound to hover and mouse movement, not to Click. They bring the
                    // Datenbanken form to the front while the pointer is over this entry.
                    v_tsmi.MouseHover += new System.EventHandler(cls_menue_leisten.p_v_tsmi_datenbanken_click);
                    v_tsmi.MouseMove += new System.Windows.Forms.MouseEventHandler(cls_menue_leisten.p_v_tsmi_datenbanken_click);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Verbindung Info", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_tn_verbindung_info_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank erstellen ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_anlegen_click);

                    v_tsmi_unter.ToolTipText = "Mit dieser Funktion kann man eine lokale Datenbank Datei anlegen (Embedded).";

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Verbindung definieren ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_verbindung_definieren_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Lokale Datenbank Datei registrieren (Embedded) ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_registrieren_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Verbindung ändern ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_verbindung_aendern_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Verbindung/Registrierung entfernen", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_registrierung_entfernen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    // Separators are not ToolStripMenuItem instances, so the disabling pass at the
                    // end has to skip them explicitly.
                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)new System.Windows.Forms.ToolStripSeparator());

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Verbinden", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_verbinden_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anmelden als ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_anmelden_als_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Trennen", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_trennen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)new System.Windows.Forms.ToolStripSeparator());

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank bereinigen", "");

                    // This is the same lite caption rule as above; it does not disable the item
                    // here.
                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Datenbank bereinigen" + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_bereinigen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank reparieren", "");

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Datenbank reparieren" + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_reparieren_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank konvertieren ...", "");

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Datenbank konvertieren ..." + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_konvertieren_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank ODS Version ermitteln", "");

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Datenbank ODS Version ermitteln" + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_ods_version_ermitteln_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)new System.Windows.Forms.ToolStripSeparator());

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Backup erstellen", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_fb_db_backup_erstellen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anwender", "");

                    // This is the same Anwender entry and handler as in the datenbank layout.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_anwender_opening);

                    v_tsmi.ToolTipText = "Diese Funktionen können nur für" + "\r\n" + "lokale Datenbanken angewendet werden.";

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anwender anlegen ...", "");

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Anwender anlegen ..." + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_anwender_anlegen_click);

                    v_tsmi_unter.ToolTipText = "Diese Funktion kann nur für" + "\r\n" + "lokale Datenbanken angewendet werden.";

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anwender löschen ...", "");

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_unter.Text = "Anwender löschen ..." + " (Pro)";

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_anwender_loeschen_click);

                    v_tsmi_unter.ToolTipText = "Diese Funktion kann nur für" + "\r\n" + "lokale Datenbanken angewendet werden.";

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Extras", "");

                    // This layout uses the plural p_v_tsmi_datenbanken_extras_opening, which
                    // enables every item in the dropdown without checking the SQL log flags.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_datenbanken_extras_opening);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "log Datei öffnen ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_log_oeffnen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Fehler log Datei öffnen ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_err_log_oeffnen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Gespeicherte Fenstergrößen löschen", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_gespeicherte_fensterdaten_bereinigen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Eingabeaufforderung (Admin) öffnen ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_eingabeaufforderung_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Optionen ...", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_optionen_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi = null;
                    v_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Hilfe", "");

                    // The Hilfe handler enables all of its sub-items when the dropdown opens.
                    v_tsmi.DropDownOpening += new System.EventHandler(p_v_tsmi_hilfe_opening);

                    ((System.Windows.Forms.ToolStrip)v_result).Items.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Programm Info", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_programm_info_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);

                    v_tsmi_unter = null;
                    v_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Auf Update prüfen", "");

                    v_tsmi_unter.Click += new System.EventHandler(cls_menue_events.p_v_update_click);

                    v_tsmi.DropDownItems.Add(value: (System.Windows.Forms.ToolStripItem)v_tsmi_unter);
                }

                // This is reached only if no exception was thrown while building; v_ok drives the
                // stop check that follows.
                v_ok = true;
            }
            catch (System.Exception er)
            {
                // The exception is logged with v_y_menue (1) as its identifier and then swallowed.
                // v_ok stays false, so the next step sets p_stop.
                cls_try.p_f_err(er, true, true, false, $"{v_y_menue}");
            }

            // v_schritt is now 2, the identifier reported when the build failed.
            v_schritt = checked(v_schritt + 1);

            if (!v_ok)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_y = 0;
            // v_tsmi still refers to the last top-level entry created, Fenster or Hilfe depending
            // on the layout.
            v_y = v_tsmi.DropDownItems.Count;

            for (v_x = 0; v_x < v_y; v_x = checked(v_x + 1))
            {
                v_tsi = null;
                v_tsi = v_tsmi.DropDownItems[v_x];
                v_tsi.Enabled = false;
            }

            v_x = 0;

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_alle_items = 0;
            // After this pass, every top-level entry and every non-separator sub-item is disabled.
            // Sub-items are enabled only by the DropDownOpening handlers below.
            v_alle_items = v_result.Items.Count;

            for (v_i = 0; v_i < v_alle_items; v_i = checked(v_i + 1))
            {
                v_tsi = null;
                v_tsi = v_result.Items[v_i];
                v_tsi.Enabled = false;

                if (v_tsi is System.Windows.Forms.ToolStripMenuItem)
                {
                    v_tsmi = null;
                    v_tsmi = v_tsi as System.Windows.Forms.ToolStripMenuItem;

                    v_unter_items = 0;
                    v_unter_items = v_tsmi.DropDownItems.Count;

                    for (v_y = 0; v_y < v_unter_items; v_y = checked(v_y + 1))
                    {
                        // Without this skip, the as-cast on a separator would yield null and the
                        // next line would throw a NullReferenceException.
                        if (v_tsmi.DropDownItems[v_y] is System.Windows.Forms.ToolStripSeparator)
                            continue;

                        v_tsmi_unter = null;
                        v_tsmi_unter = v_tsmi.DropDownItems[v_y] as System.Windows.Forms.ToolStripMenuItem;
                        v_tsmi_unter.Enabled = false;
                    }

                    v_y = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                        break;
                }
            }

            v_i = 0;

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            // v_ml is assigned only after every step has succeeded, so any earlier break leaves
            // the return value null.
            v_ml = v_result;
        }

        v_prozedur = 0;

        // Only the local references are cleared; the built strip remains reachable through v_ml.
        v_result = null;
        v_tsmi = null;
        v_tsmi_unter = null;
        v_tsi = null;

        return v_ml;
    }

    /// <summary>
    /// Enables the three sub-items of the datenbank layout's Datenbank entry each time it opens,
    /// without checking any condition.
    /// </summary>
    internal static void p_v_tsmi_datenbank_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.ToolStripMenuItem v_tsmi = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi = null;
            // A null result is reported as step 1 and ends the block, leaving the dropdown as it
            // was built.
            v_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            // This also breaks when p_stop was set earlier elsewhere, so a pending stop leaves the
            // dropdown unchanged even when the sender is valid.
            if (cls_statics.p_eigenschaften.p_stop)
                break;

            // The key indexer of ToolStripItemCollection matches an item's Name, not its Text, so
            // a caption change such as the " (Pro)" suffix does not affect these lookups.
            v_tsmi.DropDownItems[key: "Datenbank aktualisieren"].Enabled = true;
            v_tsmi.DropDownItems[key: "Datenbank intern bereinigen"].Enabled = true;
            v_tsmi.DropDownItems[key: "Datenbank Verbindung Info"].Enabled = true;
        }

        v_andernfalls = 0;

        v_tsmi = null;
    }

    /// <summary>
    /// Enables the SQL log entries only as configuration allows. With history writing on and no
    /// file being written, both are enabled. With history writing on and a file being written, only
    /// "SQL log schreiben" is enabled. With history writing off, both stay disabled as built.
    /// </summary>
    internal static void p_v_tsmi_datenbank_extras_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.ToolStripMenuItem v_tsmi = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi = null;
            v_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben)
            {
                v_tsmi.DropDownItems[key: "SQL log schreiben"].Enabled = true;

                // Opening the log is held back while p_datei_wird_geschrieben is set.
                if (!cls_statics.p_eigenschaften.p_datei_wird_geschrieben)
                    v_tsmi.DropDownItems[key: "SQL log öffnen ..."].Enabled = true;
            }
        }

        v_andernfalls = 0;

        v_tsmi = null;
    }

    /// <summary>
    /// Recomputes the Fenster dropdown from the current state of the database's direct-entry and
    /// quick-view windows.
    /// </summary>
    internal static void p_v_tsmi_fenster_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        cls_fb_datenbank v_fbaz = null;
        System.Windows.Forms.ToolStripMenuItem v_tsmi_datenbank = null;
        System.Windows.Forms.ToolStripItem v_tsi = null;
        int v_einzel = 0;
        int v_alle = 0;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi_datenbank = null;
            v_tsmi_datenbank = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi_datenbank == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_fbaz = null;
            // The database object is read from the sender's tag. Null here is reported as step 2.
            v_fbaz = cls_konvertierung.p_f_sender_tsmi_tag_als_fb_datenbank(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_fbaz == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_alle = 0;
            v_alle = v_tsmi_datenbank.DropDownItems.Count;

            // Disabling everything first makes the result depend only on the current window state,
            // not on what the previous opening left enabled.
            for (v_einzel = 0; v_einzel < v_alle; v_einzel = checked(v_einzel + 1))
            {
                v_tsi = null;
                v_tsi = v_tsmi_datenbank.DropDownItems[v_einzel];
                v_tsi.Enabled = false;
            }

            v_einzel = 0;

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            // With no direct-entry window, the entry is enabled, but the lite flag forces it off
            // again. For example, with no window and lite on, the result is disabled; with no
            // window and lite off, it is enabled.
            if (v_fbaz.p_frm_direktfenster == null)
            {
                v_tsmi_datenbank.DropDownItems[key: "Direkteingabe ..."].Enabled = true;

                if (cls_statics.p_eigenschaften.p_lite_version)
                    v_tsmi_datenbank.DropDownItems[key: "Direkteingabe ..."].Enabled = false;
            }

            // Schnellansicht has no lite rule: it is enabled whenever its window is missing or
            // hidden.
            if (v_fbaz.p_frm_schnellansicht == null)
                v_tsmi_datenbank.DropDownItems[key: "Schnellansicht ..."].Enabled = true;

            // An existing direct-entry window makes the entry usable only while the window is
            // hidden. For example, with Visible false and lite off, the entry is enabled; with
            // Visible true, it is disabled.
            if (v_fbaz.p_frm_direktfenster != null)
            {
                if (v_fbaz.p_frm_direktfenster.Visible)
                    v_tsmi_datenbank.DropDownItems[key: "Direkteingabe ..."].Enabled = false;
                else
                {
                    v_tsmi_datenbank.DropDownItems[key: "Direkteingabe ..."].Enabled = true;

                    if (cls_statics.p_eigenschaften.p_lite_version)
                        v_tsmi_datenbank.DropDownItems[key: "Direkteingabe ..."].Enabled = false;
                }
            }

            if (v_fbaz.p_frm_schnellansicht != null)
            {
                if (v_fbaz.p_frm_schnellansicht.Visible)
                    v_tsmi_datenbank.DropDownItems[key: "Schnellansicht ..."].Enabled = false;
                else v_tsmi_datenbank.DropDownItems[key: "Schnellansicht ..."].Enabled = true;
            }
        }

        v_andernfalls = 0;

        v_fbaz = null;

        v_tsmi_datenbank = null;
        v_tsi = null;
    }

    /// <summary>
    /// Enables Beenden, the only sub-item of the Datei entry, when that dropdown opens.
    /// </summary>
    internal static void p_v_tsmi_datei_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.ToolStripMenuItem v_tsmi_datei = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi_datei = null;
            v_tsmi_datei = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi_datei == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_tsmi_datei.DropDownItems[key: "Beenden"].Enabled = true;
        }

        v_andernfalls = 0;

        v_tsmi_datei = null;
    }

    /// <summary>
    /// This is bound to MouseHover and MouseMove of the Datenbanken entry, not to Click. MouseMove
    /// fires repeatedly, so Focus can be called many times while the pointer moves over the entry.
    /// When p_frm_datenbanken is null, nothing happens.
    /// </summary>
    internal static void p_v_tsmi_datenbanken_click(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        if (cls_statics.p_eigenschaften.p_frm_datenbanken != null)
            cls_statics.p_eigenschaften.p_frm_datenbanken.Focus();
    }

    /// <summary>
    /// Walks a chain of four lookups: the menu item, the Datenbanken form, the selected tree node
    /// and the node's database. A null at any link is reported as step 1 to 4, in that order, and
    /// ends the block.
    /// </summary>
    internal static void p_v_tsmi_datenbanken_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        frm_datenbanken v_frmdb = null;
        cls_fb_datenbank v_fb = null;
        System.Windows.Forms.ToolStripMenuItem v_tsmi_db = null;
        System.Windows.Forms.TreeNode v_tn = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_wiederhole = v_andernfalls; v_wiederhole == v_andernfalls; v_wiederhole = (byte)(v_wiederhole + 1))
        {
            v_tsmi_db = null;
            v_tsmi_db = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi_db == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_frmdb = null;
            v_frmdb = cls_konvertierung.p_f_cms_tsmi_frm_datenbanken(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_frmdb == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_tn = null;
            // Step 3 fails when no node is selected in p_trv_datenbanken, so opening the menu
            // without a selection reports an error instead of stamping tags.
            v_tn = v_frmdb.p_trv_datenbanken.SelectedNode;

            v_schritt = checked(v_schritt + 1);

            if (v_tn == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            v_fb = null;
            // The node's Tag must hold the database object; anything that
            // p_f_object_als_fb_datenbank cannot convert counts as step 4.
            v_fb = cls_konvertierung.p_f_object_als_fb_datenbank(v_tn.Tag);

            v_schritt = checked(v_schritt + 1);

            if (v_fb == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            // Only these six items receive the selected database in Tag. Others, such as Datenbank
            // konvertieren or Anmelden als, keep the tag they were created with.
            v_tsmi_db.DropDownItems[key: "Verbinden"].Tag = v_fb;
            v_tsmi_db.DropDownItems[key: "Trennen"].Tag = v_fb;
            v_tsmi_db.DropDownItems[key: "Datenbank bereinigen"].Tag = v_fb;
            v_tsmi_db.DropDownItems[key: "Datenbank reparieren"].Tag = v_fb;
            v_tsmi_db.DropDownItems[key: "Datenbank Verbindung/Registrierung entfernen"].Tag = v_fb;
            v_tsmi_db.DropDownItems[key: "Datenbank Backup erstellen"].Tag = v_fb;
        }

        v_wiederhole = 0;

        // This runs after the block even when the block was left early. v_fb, and possibly
        // v_tsmi_db, can therefore be null at this call, and the six tags above are then not
        // updated.
        cls_menues.p_f_datenbanken_menue_items_einstellen(v_fb, v_tsmi_db);

        v_frmdb = null;
        v_fb = null;

        v_tsmi_db = null;
        v_tn = null;
    }

    /// <summary>
    /// Checks neither the lite flag nor whether the database is local. It hands the whole Anwender
    /// dropdown to cls_menues.p_v_alle_menue_items_enabled_setzen with true.
    /// </summary>
    internal static void p_v_tsmi_anwender_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.ToolStripMenuItem v_tsmi = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi = null;
            v_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            // This is the same call as in the Hilfe and plural Extras handlers; only the opened
            // entry differs.
            cls_menues.p_v_alle_menue_items_enabled_setzen(v_tsmi, true);
        }

        v_andernfalls = 0;

        v_tsmi = null;
    }

    /// <summary>
    /// Hands the whole Hilfe dropdown, Programm Info and the update check, to
    /// cls_menues.p_v_alle_menue_items_enabled_setzen with true, applying no conditions.
    /// </summary>
    internal static void p_v_tsmi_hilfe_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.ToolStripMenuItem v_tsmi = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi = null;
            v_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            cls_menues.p_v_alle_menue_items_enabled_setzen(v_tsmi, true);
        }

        v_andernfalls = 0;

        v_tsmi = null;
    }

    /// <summary>
    /// Plural counterpart of p_v_tsmi_datenbank_extras_opening, used only by the datenbanken
    /// layout. Unlike the singular handler, it applies no configuration flags to the items it
    /// passes on.
    /// </summary>
    internal static void p_v_tsmi_datenbanken_extras_opening(object sender, System.EventArgs e)
    {
        cls_startwerte.p_v_default();
        System.Windows.Forms.ToolStripMenuItem v_tsmi = null;
        int v_schritt = 0;
        byte v_andernfalls = 0;
        byte v_wiederhole = 0;

        v_andernfalls = 1;

        v_wiederhole = 1;

        for (v_andernfalls = v_wiederhole; v_andernfalls == v_wiederhole; v_andernfalls = (byte)(v_andernfalls + 1))
        {
            v_tsmi = null;
            v_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            v_schritt = checked(v_schritt + 1);

            if (v_tsmi == null)
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{v_schritt}");

            if (cls_statics.p_eigenschaften.p_stop)
                break;

            cls_menues.p_v_alle_menue_items_enabled_setzen(v_tsmi, true);
        }

        v_andernfalls = 0;

        v_tsmi = null;
    }
}
