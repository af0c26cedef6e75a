/*
 * Fills a database's quick-view form with the rows and the column description of one table.
 * p_f_schnellansicht checks that the database, its visible quick-view form and a table name are
 * present, then looks the table up among all tables of the database. It runs SELECT * twice: once
 * through a data adapter for the rows and once through a data reader schema read for the columns.
 * Both results are bound to the form's two binding sources while layout and change notification
 * are suspended, and the form title names the table. Failures set the shared stop flag, which
 * skips all later steps.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
  class cls_code_schnellansicht
  {
    /// <summary>
    /// Returns true only after both tables are bound. The quick-view form must already exist and be
    /// visible, because this method neither creates nor shows it.
    /// </summary>
    internal static bool p_f_schnellansicht(cls_fb_datenbank l_fb_datenbank, string l_tabelle_name)
    {
      cls_startwerte.p_v_default();
      bool ergebnis = false;
      //
      cls_fb_tabelle_basis _cls_fb_tabelle_basis = null;
      cls_datatable cls_datatable_daten = null;
      cls_datatable cls_datatable_spalten = null;
      string sql_string = null;
      //
      DateTime dateTime1;
      DateTime dateTime2;
      double d = 0;
      //
      int i_fehler_nr = 0;
      byte b_case = 0;
      byte b_input = 0;
      byte b = 0;
      //
      ergebnis = false;
      //
      b_case = 1;
      //
      for (b_input = 1; b_input == b_case; b_input++)
      {
        i_fehler_nr++;
        if (l_fb_datenbank == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        i_fehler_nr++;
        if (l_fb_datenbank.p_frm_schnellansicht == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        i_fehler_nr++;
        if (l_fb_datenbank.p_frm_schnellansicht.Visible == false)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        i_fehler_nr++;
        if (string.IsNullOrEmpty(l_tabelle_name) == true)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
      }
      //
      b_input = 0;
      //
      if (cls_statics.p_eigenschaften.p_stop == true)
      {
        b_case = 0;
      }
      //
      for (b = 1; b == b_case; b++)
      {
        dateTime1 = new DateTime();
        dateTime2 = new DateTime();
        d = 0;
        //
        dateTime1 = DateTime.Now;
        //
        _cls_fb_tabelle_basis = null;
        // The passed name is used only for this lookup and for the title; the SQL below uses the
        // found object's p_name.
        _cls_fb_tabelle_basis = cls_code_fb.p_f_fb_tabelle_aus_allen_tabellen(l_fb_datenbank, l_tabelle_name);
        //
        i_fehler_nr++;
        if (_cls_fb_tabelle_basis == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        dateTime2 = DateTime.Now;
        d = (dateTime2 - dateTime1).TotalMilliseconds;
        //
        dateTime1 = DateTime.Now;
        //
        sql_string = string.Empty;
        // Double quotes inside the table name are doubled to keep the quoted identifier intact: a
        // name A"B becomes "A""B". A null p_name gives an empty identifier.
        sql_string = cls_texte.p_f_format(new object[] { "SELECT * FROM \"{0}\";", (_cls_fb_tabelle_basis.p_name ?? string.Empty).Replace("\"", "\"\"") });
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        cls_datatable_daten = null;
        cls_datatable_daten = cls_fb_db_lesen.p_f_fb_data_adapter_nach_data_table(l_fb_datenbank, _cls_fb_tabelle_basis, sql_string);
        //
        i_fehler_nr++;
        if (cls_datatable_daten == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        dateTime2 = DateTime.Now;
        d = (dateTime2 - dateTime1).TotalMilliseconds;
        //
        //Anlegen Datatable Datenbankspalten
        dateTime1 = DateTime.Now;
        //
        sql_string = string.Empty;
        sql_string = cls_texte.p_f_format(new object[] { "SELECT * FROM \"{0}\";", (_cls_fb_tabelle_basis.p_name ?? string.Empty).Replace("\"", "\"\"") });
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        cls_datatable_spalten = null;
        // The same statement runs a second time, here against the database held by the table
        // object rather than the passed one, to fill the column table shown in the second grid.
        cls_datatable_spalten = cls_fb_db_lesen.p_f_fb_data_reader_schema_nach_data_table(_cls_fb_tabelle_basis.p_fb_datenbank, _cls_fb_tabelle_basis, sql_string);
        //
        i_fehler_nr++;
        if (cls_datatable_spalten == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        dateTime2 = DateTime.Now;
        d = (dateTime2 - dateTime1).TotalMilliseconds;
        //
        cls_code_fb_primary_key.p_v_primary_key_meldung_v2(_cls_fb_tabelle_basis);
        //
        dateTime1 = DateTime.Now;
        //
        l_fb_datenbank.p_frm_schnellansicht.p_v_dgv_daten_suspend_layout();
        l_fb_datenbank.p_frm_schnellansicht.p_v_dgv_spalten_suspend_layout();
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.DataSource = null;
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.DataSource = null;
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.SuspendBinding();
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.SuspendBinding();
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.RaiseListChangedEvents = false;
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.RaiseListChangedEvents = false;
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.DataSource = cls_datatable_daten;
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.DataSource = cls_datatable_spalten;
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.RaiseListChangedEvents = true;
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.RaiseListChangedEvents = true;
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.ResetBindings(false);
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.ResetBindings(false);
        //
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_daten.ResumeBinding();
        l_fb_datenbank.p_frm_schnellansicht.p_binding_source_spalten.ResumeBinding();
        //
        l_fb_datenbank.p_frm_schnellansicht.p_v_dgv_daten_resume_layout(false);
        l_fb_datenbank.p_frm_schnellansicht.p_v_dgv_spalten_resume_layout(false);
        //
        l_fb_datenbank.p_frm_schnellansicht.p_frm_titel = string.Concat("GartaRia - Schnellansicht", " - ", l_tabelle_name);
        //
        if (_cls_fb_tabelle_basis.p_frm_dgv_daten != null)
        {
          if (_cls_fb_tabelle_basis.p_frm_dgv_daten.Visible == true)
          {
            _cls_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.DataSource = _cls_fb_tabelle_basis.p_frm_dgv_daten.p_binding_source_daten;
          }
        }
        //
        if (_cls_fb_tabelle_basis.p_frm_dgv_spalten != null)
        {
          if (_cls_fb_tabelle_basis.p_frm_dgv_spalten.Visible == true)
          {
            _cls_fb_tabelle_basis.p_frm_dgv_spalten.p_dgv_daten.DataSource = _cls_fb_tabelle_basis.p_frm_dgv_spalten.p_binding_source_daten;
          }
        }
        //
        dateTime2 = DateTime.Now;
        d = (dateTime2 - dateTime1).TotalMilliseconds;
        //
        //
        ergebnis = true;
        //
        break;
      }
      //
      b = 0;
      _cls_fb_tabelle_basis = null;
      sql_string = null;
      //
      return ergebnis;
      //
    }
  }
}
