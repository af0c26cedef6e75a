/*
 * Prepares an ALTER VIEW statement for an existing Firebird view and hands it to the database's
 * direct-input window. p_f_fb_view_aendern checks the table object, its database and its name,
 * then calls p_f_view_sql_string_auslesen, which reads the view's stored source from the
 * RDB$RELATIONS system table. The source is stored on the object's view form and analysed there.
 * The direct-input window is then created or recreated if needed and initialised, and it receives
 * the composed statement before being shown. Both methods report each failed check through the
 * shared stop flag and skip their remaining steps once it is set.
 */
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
  class cls_code_fb_view
  {
    /// <summary>
    /// Returns true only after the statement has been placed in the window and the window shown;
    /// any failed check returns false. The counter i_fehler_nr is incremented before each check and
    /// passed as text, so each failure report carries its own number.
    /// </summary>
    internal static bool p_f_fb_view_aendern(cls_fb_tabelle_basis l_fb_tabelle_basis)
    {
      cls_startwerte.p_v_default();
      bool ergebnis = false;
      //
      cls_fb_datenbank _cls_fb_datenbank = null;
      cls_fb_view _cls_fb_view = null;
      cls_datatable _cls_datatable = null;
      //
      string s_view_alt = null;
      string s_view_name = null;
      //
      string s_sql_string = null;
      //
      bool b_return_bool = false;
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
        if (l_fb_tabelle_basis == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        _cls_fb_datenbank = null;
        _cls_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;
        //
        i_fehler_nr++;
        if (_cls_fb_datenbank == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        s_view_name = string.Empty;
        s_view_name = l_fb_tabelle_basis.p_name;
        //
        i_fehler_nr++;
        if (string.IsNullOrEmpty(s_view_name) == true)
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
        // If any input check set the stop flag, b_case becomes 0, so the main loop's condition b
        // == b_case fails and its body never runs.
        b_case = 0;
      }
      //
      for (b = 1; b == b_case; b++)
      {
        s_view_alt = string.Empty;
        // An empty result means the source could not be read; the helper returns string.Empty
        // rather than null on failure.
        s_view_alt = p_f_view_sql_string_auslesen(l_fb_tabelle_basis);
        //
        i_fehler_nr++;
        if (string.IsNullOrEmpty(s_view_alt) == true)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        //
        _cls_fb_view = null;
        _cls_fb_view = cls_konvertierung.p_f_object_als_fb_view(l_fb_tabelle_basis);
        //
        i_fehler_nr++;
        if (_cls_fb_view == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        _cls_fb_view.p_sql_string = s_view_alt;
        //
        b_return_bool = false;
        b_return_bool = cls_code_sql.p_f_view_sql_string_analysieren(_cls_fb_view, _cls_fb_view.p_sql_string);
        //
        i_fehler_nr++;
        if (b_return_bool == false)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        if (_cls_fb_datenbank.p_frm_direktfenster != null)
        {
          // A closed form is disposed and cannot be shown again, so a disposed window is replaced
          // with a new frm_direkteingabe. The next check covers a window that was never created.
          if (_cls_fb_datenbank.p_frm_direktfenster.IsDisposed == true)
          {
            _cls_fb_datenbank.p_frm_direktfenster = null;
            _cls_fb_datenbank.p_frm_direktfenster = new frm_direkteingabe();
          }
        }
        //
        if (_cls_fb_datenbank.p_frm_direktfenster == null)
        {
          _cls_fb_datenbank.p_frm_direktfenster = null;
          _cls_fb_datenbank.p_frm_direktfenster = new frm_direkteingabe();
        }
        //
        b_return_bool = false;
        // Initialisation receives the current program function from the shared properties and must
        // return true before the statement is assigned.
        b_return_bool = _cls_fb_datenbank.p_f_direktfenster_initialisieren(cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion);
        //
        i_fehler_nr++;
        if (b_return_bool == false)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        s_sql_string = string.Empty;
        // The pattern and its arguments travel in one object array, with {0} as the view name and
        // {1} as the source read above. Example: V_KUNDEN with SELECT ID FROM KUNDEN gives ALTER
        // VIEW "V_KUNDEN" AS SELECT ID FROM KUNDEN; with the name quoted, so it is matched
        // case-sensitively.
        s_sql_string = cls_texte.p_f_format(new object[] { "ALTER VIEW \"{0}\" AS {1};", s_view_name, s_view_alt });
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        _cls_fb_datenbank.p_frm_direktfenster.p_sql_string = s_sql_string;
        //
        if (_cls_fb_datenbank.p_frm_direktfenster.Visible == false)
        {
          _cls_fb_datenbank.p_frm_direktfenster.Show();
        }
        //
        _cls_fb_datenbank.p_frm_direktfenster.Refresh();
        //
        ergebnis = true;
        //
        break;
      }
      //
      b = 0;
      _cls_datatable = cls_dispose.p_f_dispose_cls_datatable(_cls_datatable);
      _cls_fb_datenbank = null;
      _cls_fb_view = null;
      _cls_datatable = null;
      //
      return ergebnis;
    }
    /// <summary>
    /// Returns the trimmed stored source of the named view, or string.Empty when any check fails.
    /// The result is never null, because s_view_sql_string starts empty and receives ergebnis only
    /// after every check has passed.
    /// </summary>
    internal static string p_f_view_sql_string_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis)
    {
      cls_startwerte.p_v_default();
      cls_datatable _cls_datatable = null;
      string ergebnis = null;
      string sql_string = null;
      string s_view_name = null;
      int i_count_column = 0;
      int i_count_row = 0;
      string s_view_sql_string = null;
      int i_fehler_nr = 0;
      byte b_case = 0;
      byte b_input = 0;
      byte b = 0;
      //
      s_view_sql_string = string.Empty;
      //
      b_case = 1;
      //
      for (b_input = 1; b_input == b_case; b_input++)
      {
        i_fehler_nr++;
        if (l_fb_tabelle_basis == null)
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
        if (l_fb_tabelle_basis.p_fb_datenbank == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        s_view_name = string.Empty;
        s_view_name = l_fb_tabelle_basis.p_name;
        //
        i_fehler_nr++;
        if (string.IsNullOrEmpty(s_view_name) == true)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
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
        sql_string = string.Empty;
        // The name becomes a string literal, so single quotes are doubled: a name O'NEIL is
        // compared as 'O''NEIL'. The name must match its stored form in RDB$RELATION_NAME,
        // including case.
        sql_string = cls_texte.p_f_format(new object[] { "SELECT \"RDB$VIEW_SOURCE\" FROM \"RDB$RELATIONS\" WHERE \"RDB$RELATION_NAME\" = '{0}';", s_view_name.Replace("'", "''") });
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        _cls_datatable = null;
        _cls_datatable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank, sql_string, l_fb_tabelle_basis);
        //
        i_fehler_nr++;
        if (_cls_datatable == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        i_count_column = 0;
        i_count_column = _cls_datatable.Columns.Count;
        //
        i_fehler_nr++;
        if (i_count_column != 1)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        i_count_row = 0;
        i_count_row = _cls_datatable.Rows.Count;
        //
        i_fehler_nr++;
        // Exactly one column and one row are required. Zero rows means no relation with that name
        // exists.
        if (i_count_row != 1)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        ergebnis = string.Empty;
        // Convert.ToString turns a DBNull source, as stored for relations that are not views, into
        // an empty string, which the check below rejects. Trim removes surrounding whitespace
        // before that check.
        ergebnis = System.Convert.ToString(_cls_datatable.Rows[0][0]);
        ergebnis = ergebnis.Trim();
        //
        i_fehler_nr++;
        if (string.IsNullOrEmpty(ergebnis) == true)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_fehler_nr));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        s_view_sql_string = ergebnis;
        //
        break;
      }
      //
      b = 0;
      // The table is disposed on every path, including early exits, because every break lands
      // before this line.
      _cls_datatable = cls_dispose.p_f_dispose_cls_datatable(_cls_datatable);
      _cls_datatable = null;
      //
      return s_view_sql_string;
      //
    }
  }
}
