/*
 * Reads the column layout of a Firebird table, prepares it for a grid view and writes column edits
 * back to the database. The schema of a SELECT on the table is loaded into the table object's
 * p_dt_fb_spalten, and truncated column names are corrected from the relation data. The display
 * step adds AllowDBNull from RDB$RELATION_FIELDS, a DefaultValue column and the blob character
 * sets, and rebuilds p_liste_fb_spalten from those rows when asked. The editing path rereads one
 * column, compares two cls_fb_spalte_basis descriptions and issues one ALTER TABLE or system-table
 * UPDATE per changed property. Most steps signal failure through the shared stop flag in
 * cls_statics.p_eigenschaften, which later steps test before leaving their one-pass for loop with
 * break.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace ns_gartaria
{
  /// <summary>
  /// The working members are static and share state only through the cls_fb_tabelle_basis objects
  /// passed in and through the global stop flag. Most of them return false, null or an empty string
  /// as soon as that flag is raised, so a caller must check the return value as well as the flag.
  /// </summary>
  internal class cls_code_fb_spalte
  {

    #region private Methoden

    /// <summary>
    /// Rebuilds p_liste_fb_spalten with one cls_fb_spalte per row of p_dt_fb_spalten, in row order,
    /// and then stamps p_fb_spalten_letzte_aktualisierung. The table object, its list and its
    /// schema table must all be non-null. If the schema table has no rows, it is first filled by a
    /// non-forced p_f_tabelle_fb_spalten_aktualisieren_v2. Returns true only when every row
    /// converted; on failure the stop flag is set and the list can be left cleared or partly
    /// filled.
    /// </summary>
    private static bool
      pr_f_fb_spalten_aus_fb_tabelle_spalten
      (
          cls_fb_tabelle_basis
            l_fb_tabelle_basis
      )
    {
      cls_startwerte.p_v_default();

      cls_fb_spalte
        fb_spalte = null;

      DataRow
        fb_spalte_datarow = null;

      bool
        L__boo_rueckgabe = false;

      bool
        fb_spalten_aktualisieren = false;

      int
        index___long = 0;


      int
        back_col = 0;
      int
        back_pos = 0;


      byte
        f_err_c = 0;
      //==========


      L__boo_rueckgabe = false;

      // This for loop over f_err_c runs exactly once (from 1 to 1) and serves as a block that
      // break can leave early. After it, the stop flag is tested again, so any failed check inside
      // returns before the real work starts.
      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        // back_pos counts the checks reached so far and is passed to cls_stop.p_f_err as text, so
        // the reported number tells which check failed. Here 1 means a null table object, 2 a null
        // list and 3 a null schema table; later checks continue the count.
        ++back_pos;

        if
        (
            l_fb_tabelle_basis == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        // The value returned by p_f_err becomes the global stop flag, and this test turns it into
        // an exit from the block; the same pair of statements follows every check in this file.
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        ++back_pos;

        if
        (
            l_fb_tabelle_basis.p_liste_fb_spalten == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        ++back_pos;

        if
        (
            l_fb_tabelle_basis.p_dt_fb_spalten == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      // A failed precondition ends the method here with false, before any member of the table
      // object is used.
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        // An empty schema table triggers one non-forced refresh. Both boolean arguments are false,
        // so the refresh neither clears anything nor asks its display step to rebuild this list,
        // and so it does not call back into this method.
        index___long = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

        if
        (
            index___long == 0
        )
        {
          fb_spalten_aktualisieren = false;
          fb_spalten_aktualisieren =
            p_f_tabelle_fb_spalten_aktualisieren_v2
                (
                    l_fb_tabelle_basis
                  , false // l_neu_einlesen_erzwingen
                  , false // l_fb_spalten_aktualisieren
                );

          ++back_pos;

          if
            (
                fb_spalten_aktualisieren == false
            )
          {
            cls_statics.p_eigenschaften.p_stop =
               cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }

          // The row count is taken again after the refresh. If the table is still empty, the next
          // check raises the stop flag, so an empty column set is never turned into an empty list
          // with success.
          index___long = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
        }

        ++back_pos;

        if
        (
            index___long == 0
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        // The list is cleared before the loop, so afterwards it holds exactly the rows converted
        // in this pass and no entries from an earlier read.
        l_fb_tabelle_basis.p_liste_fb_spalten.Clear();



        back_col = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;


        index___long = 0;
        for (
              ;
              index___long < back_col;
              ++index___long
            )
        {
          fb_spalte_datarow = null;
          fb_spalte_datarow = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[index___long];

          fb_spalte = null;
          // Each row is converted by cls_code_fb_spalten_anlegen.p_f_fb_spalte_aus_datarow_v2 with
          // the owning table passed along. A null result raises the stop flag and ends the loop,
          // leaving the rows converted so far in the list.
          fb_spalte = cls_code_fb_spalten_anlegen.p_f_fb_spalte_aus_datarow_v2
                      (
                          l_fb_tabelle_basis
                        , fb_spalte_datarow
                      );

          ++back_pos;

          if
            (
                fb_spalte == null
            )
          {
            cls_statics.p_eigenschaften.p_stop =
               cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            // This break leaves only the row loop. The stop test after the loop also leaves the
            // outer one-pass block, so neither the timestamp nor the success value is set after a
            // failed row.
            break;
          }

          l_fb_tabelle_basis.p_liste_fb_spalten.Add(fb_spalte);
        }
        index___long = 0;

        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        // The timestamp is written only after all rows have been added, so it marks a complete
        // list.
        l_fb_tabelle_basis.p_fb_spalten_letzte_aktualisierung = System.DateTime.Now;

        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      fb_spalte = null;


      return L__boo_rueckgabe;
    }
    // private static bool
    //   pr_f_fb_spalten_aus_fb_tabelle_spalten

    private static cls_datatable
      pr_f_not_null_spalten_einer_tabelle
        (
            cls_fb_tabelle_basis
              l_fb_tabelle_basis
        )
    {
      // Returns the columns of the table that RDB$RELATION_FIELDS marks with RDB$NULL_FLAG = '1',
      // one row per column in the field RDB$FIELD_NAME. Returns null when the table object is null
      // or the read fails. An empty result is not an error: it means no column carries the flag.
      // The names come from a padded CHAR system column, so the caller trims them before
      // comparing.
      cls_startwerte.p_v_default();

      cls_datatable
        rueckgabe__datatable = null;

      cls_datatable
        not_null_spalten___datatable = null;

      string
        sql_string___string = null;

      cls_datatable
        L_datatable__local = null;

      int
        back_pos = 0;


      L_datatable__local = null;


      back_pos++;

      if
      (
        l_fb_tabelle_basis == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
          cls_stop.p_f_err(
              true
            , true
            , false
            , back_pos.ToString()
          );
      }
      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return L_datatable__local;
      }


      sql_string___string = string.Empty;
      // The table name becomes a string literal compared with RDB$RELATION_NAME, so it has to be
      // spelt exactly as the database stores it; a different case finds no rows.
      sql_string___string =
          cls_texte.p_f_format(new object[]
          {
            "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$NULL_FLAG\" = '1';"
            , l_fb_tabelle_basis.p_name
          });

      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return L_datatable__local;
      }


      rueckgabe__datatable = null;
      // The query runs on the table's own database through
      // p_f_fb_data_reader_daten_nach_data_table. A null result counts as a read failure and
      // raises the stop flag with position 2.
      rueckgabe__datatable =
        cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table
            (
                l_fb_tabelle_basis.p_fb_datenbank
              , null
              , sql_string___string
              , null
            );

      back_pos++;

      if
      (
          rueckgabe__datatable == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
           cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return L_datatable__local;
      }

      not_null_spalten___datatable = null;
      not_null_spalten___datatable =
        cls_konvertierung.
          p_f_datatable_zu_cls_datatable
            (
              rueckgabe__datatable.GetChanges()
            );


      L_datatable__local = rueckgabe__datatable;

      rueckgabe__datatable =
        cls_dispose.p_f_dispose_cls_datatable
          (
            rueckgabe__datatable
          );
      rueckgabe__datatable = null;


      return L_datatable__local;
    }

    /// <summary>
    /// Rereads the table's schema and enriches each row for the column grid. AllowDBNull is
    /// recomputed from the NOT NULL query, a DefaultValue column is added and filled from the
    /// stored default sources, and, while the list has items, blob character sets are read for Text
    /// and Binary columns. With l_fb_spalten_aktualisieren true, the same AllowDBNull and
    /// DefaultValue are also written into the matching p_liste_fb_spalten items, after the list has
    /// been rebuilt if its size differs from the row count. Returns true only when every stage
    /// succeeded.
    /// </summary>
    private static bool
      pr_f_fb_tabelle_spalten_zur_anzeige_aufbereiten
        (
            cls_fb_tabelle_basis
              l_fb_tabelle_basis
          , bool
              l_fb_spalten_aktualisieren = false
        )
    {
      cls_startwerte.p_v_default();

      cls_datatable
        fb_default_werte = null;

      cls_datatable
        res_not_null = null;

      cls_datatable
        out_datatable = null;

      DataRow
        fb_spalte_datarow = null;

      DataRow
        dr_not_null = null;

      object
        default_wert = null;

      string
        spaltenname__platzhalter = null;

      string
        fb_spalten_name = null;

      int
        tabelle_not_null_spalten_count = 0;

      int
        tabelle_spalten_count = 0;

      int
          fb_spalten_liste_count = 0;
      int
        not_null_spalten_count = 0;

      int
        providertype = 0;

      bool
        L__boo_rueckgabe = false;

      bool
        aufruf_ok = false;

      bool
        try_erfolgreich_gelaufen = false;

      int
        index_0_long = 0;

      int
        index_1_long = 0;


      int
          not_null_spalten_datarows_count = 0;


      int
        back_col = 0;
      int
        try_code__long = 0;
      int
        back_pos = 0;


      byte
        f_err_c = 0;
      //==========


      L__boo_rueckgabe = false;

      // Same one-pass guard as above: only a null table object is checked here. The database and
      // the schema table are checked by the methods called next.
      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        ++back_pos;

        if
        (
            l_fb_tabelle_basis == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        //=========

        aufruf_ok = false;
        // The schema is always reread first, which replaces p_dt_fb_spalten with a new table. The
        // DefaultValue column added further down relies on this, because DataColumnCollection.Add
        // throws on a column name that already exists.
        aufruf_ok =
            pr_f_fb_tabelle_spalten_aktualisieren_ausfuehren_v2
                (
                    l_fb_tabelle_basis
                );

        ++back_pos;

        if
        (
            aufruf_ok == false
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        if
        (
            l_fb_spalten_aktualisieren == true
        )
        {
          tabelle_spalten_count = 0;
          // Both counts are taken right after the reread, so they compare the fresh schema rows
          // with the list as it stood before this call.
          tabelle_spalten_count =
            l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count; // von der Funktion 'pr_f_fb_tabelle_spalten_aktualisieren_ausfuehren_v2'

          fb_spalten_liste_count = 0;

          if
            (
                l_fb_tabelle_basis.p_liste_fb_spalten != null
            )
          {
            fb_spalten_liste_count =
              l_fb_tabelle_basis.p_liste_fb_spalten.Count; // von der Funktion 'pr_f_fb_tabelle_spalten_aktualisieren_ausfuehren_v2'
          }

          // The list is rebuilt only when it is null or its size no longer matches. For example, 5
          // schema rows against 4 list items trigger a rebuild, while equal counts keep the
          // existing items, which are then updated in place by name.
          if
            (
                l_fb_tabelle_basis.p_liste_fb_spalten == null ||
                tabelle_spalten_count != fb_spalten_liste_count
            )
          {
            aufruf_ok = false;
            aufruf_ok =
                pr_f_fb_spalten_aus_fb_tabelle_spalten
                    (
                        l_fb_tabelle_basis
                    );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }
          }
          fb_spalten_liste_count = l_fb_tabelle_basis.p_liste_fb_spalten.Count;
        }


        res_not_null = null;

        ++back_pos;

        // res_not_null lists the columns that carry the NOT NULL flag. It is released together
        // with the default-value table at the end of the method.
        res_not_null =
            pr_f_not_null_spalten_einer_tabelle
                (
                    l_fb_tabelle_basis
                );

        if
        (
            res_not_null == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        tabelle_not_null_spalten_count = 0;
        tabelle_not_null_spalten_count =
            res_not_null.Rows.Count;


        // Both nested loops run inside a try block. Any exception is reported through
        // cls_try.p_f_err with try_code__long as position and leaves try_erfolgreich_gelaufen
        // false, and the check after the catch turns that into a stop.
        try
        {
          ++try_code__long;


          try_erfolgreich_gelaufen = false;


          // One pass per schema row. For each row, the whole NOT NULL result is searched for the
          // row's ColumnName.
          back_col = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;


          index_0_long = 0;
          for (
                ;
                index_0_long < back_col;
                ++index_0_long
              )
          {
            fb_spalte_datarow = null;
            fb_spalte_datarow = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[index_0_long];

            fb_spalten_name = string.Empty;
            fb_spalten_name = Convert.ToString(fb_spalte_datarow["ColumnName"]);

            // Every row starts as nullable and is switched to false only on a name match, so a
            // column absent from the NOT NULL result ends up nullable. Example: with rows ID and
            // NAME and a NOT NULL result holding 'ID' padded with blanks, ID gets false after
            // trimming and NAME keeps true.
            fb_spalte_datarow["AllowDBNull"] = true; // standard - alles angeben dürfen

            if
            (
                l_fb_spalten_aktualisieren == true
            )
            {
              // With the flag set, the list item of the same name gets the same value, so the list
              // and the grid rows agree. This needs every schema column to be present in the list,
              // which the rebuild above is meant to ensure.
              l_fb_tabelle_basis.p_liste_fb_spalten.
                  p_f_item_name(fb_spalten_name).p_AllowDBNull = true; // standard - alles angeben dürfen
            }


            not_null_spalten_datarows_count = 0;
            not_null_spalten_datarows_count = res_not_null.Rows.Count;

            index_1_long = 0;
            for (
                  ;
                  index_1_long < not_null_spalten_datarows_count;
                  ++index_1_long
                )
            {
              dr_not_null = null;
              dr_not_null = res_not_null.Rows[index_1_long];

              spaltenname__platzhalter = string.Empty;
              // RDB$FIELD_NAME is a fixed-width CHAR column and comes back padded with trailing
              // blanks. Trim is therefore needed before the exact, case-sensitive comparison with
              // the schema's ColumnName.
              spaltenname__platzhalter = Convert.ToString(dr_not_null["RDB$FIELD_NAME"]);
              spaltenname__platzhalter = spaltenname__platzhalter.Trim();
              if
              (
                  fb_spalten_name == spaltenname__platzhalter
              )
              {
                fb_spalte_datarow["AllowDBNull"] = false; // null oder nicht null ?

                if
                (
                    l_fb_spalten_aktualisieren == true
                )
                {
                  l_fb_tabelle_basis.p_liste_fb_spalten.
                      p_f_item_name(fb_spalten_name).p_AllowDBNull = false; // null oder nicht null ?
                }

                // A column name occurs only once per table, so the inner search stops at the first
                // hit.
                break;
              }
            }
            index_1_long = 0;

            if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
            {
              break;
            }
          }
          index_0_long = 0;

          if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
          {
            break;
          }

          // The success value is set only when both loops finished without an exception and
          // without a raised stop flag.
          try_erfolgreich_gelaufen = true;
        }
        catch (System.Exception ex_try)
        {
          cls_try.p_f_err(ex_try, true, true, false, try_code__long.ToString());
        }
        ++back_pos;

        if
          (
              try_erfolgreich_gelaufen == false
          )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        /*
         * DefaultValue
         * */
        fb_default_werte = null;
        // cls_code_fb.p_f_fb_default_werte returns the stored default sources of the table, with
        // one row per column that has one. Null raises the stop flag, while an empty table simply
        // leaves every DefaultValue empty.
        fb_default_werte =
          cls_code_fb.
              p_f_fb_default_werte
                  (
                      l_fb_tabelle_basis
                  );

        ++back_pos;

        if
        (
            fb_default_werte == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        not_null_spalten_count = 0;
        not_null_spalten_count =
            fb_default_werte.Rows.Count;

        // The default-value table is also kept on the table object as p_fb_tabelle_default_werte.
        l_fb_tabelle_basis.p_fb_tabelle_default_werte = fb_default_werte;

        // The new column is typed object because defaults of all column types share it. Rows
        // already in the table get DBNull here, and that value stays for every column without a
        // stored default.
        l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Add("DefaultValue", typeof(object));

        try
        {
          ++try_code__long;


          try_erfolgreich_gelaufen = false;


          back_col = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;


          index_0_long = 0;
          for
          (
              index_0_long = 0;
              index_0_long < back_col;
              ++index_0_long
          )
          {
            fb_spalte_datarow = null;
            fb_spalte_datarow = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[index_0_long];

            fb_spalten_name = string.Empty;
            // The same name-matching scheme as for AllowDBNull is used: the row's ColumnName is
            // compared with each trimmed RDB$FIELD_NAME of the default-value table.
            fb_spalten_name = Convert.ToString(fb_spalte_datarow["ColumnName"]);


            not_null_spalten_count = 0;
            not_null_spalten_count = fb_default_werte.Rows.Count;

            index_1_long = 0;
            for
            (
                index_1_long = 0;
                index_1_long < not_null_spalten_count;
                ++index_1_long
            )
            {
              dr_not_null = null;
              dr_not_null = fb_default_werte.Rows[index_1_long];

              spaltenname__platzhalter = string.Empty;
              spaltenname__platzhalter = Convert.ToString(dr_not_null["RDB$FIELD_NAME"]);
              spaltenname__platzhalter = spaltenname__platzhalter.Trim();
              if
              (
                  fb_spalten_name == spaltenname__platzhalter
              )
              {
                default_wert = null;
                default_wert = dr_not_null["RDB$DEFAULT_SOURCE"];
                // The raw RDB$DEFAULT_SOURCE text is converted by
                // cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten before it is
                // stored, so the grid and the list items hold the display form, not the SQL
                // source.
                default_wert = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(default_wert);

                fb_spalte_datarow["DefaultValue"] = default_wert; // »DefaultValue«

                if
                (
                    l_fb_spalten_aktualisieren == true
                )
                {
                  l_fb_tabelle_basis.p_liste_fb_spalten.
                      p_f_item_name(fb_spalten_name).p_DefaultValue = default_wert;
                }

                break;
              }
            }
            index_1_long = 0;

            if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
            {
              break;
            }
          }
          index_0_long = 0;

          if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
          {
            break;
          }

          try_erfolgreich_gelaufen = true;
        }
        catch (System.Exception ex_try)
        {
          cls_try.p_f_err(ex_try, true, true, false, try_code__long.ToString());
        }
        ++back_pos;

        if
          (
              try_erfolgreich_gelaufen == false
          )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        out_datatable = null;
        out_datatable =
            cls_konvertierung.
              p_f_datatable_zu_cls_datatable
                (
                    l_fb_tabelle_basis.p_dt_fb_spalten.GetChanges()
                );

        // AcceptChanges commits the AllowDBNull and DefaultValue edits, so every row is Unchanged
        // and GetChanges on this table returns null until it is edited again.
        l_fb_tabelle_basis.p_dt_fb_spalten.AcceptChanges();


        // Blob character sets are read only while the list holds items. With an empty list the
        // method still succeeds, but without that information.
        if
          (
              l_fb_tabelle_basis.p_liste_fb_spalten.Count > 0
          )
        {
          try
          {
            ++try_code__long;


            try_erfolgreich_gelaufen = false;


            back_col = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;


            index_0_long = 0;
            for
              (
                  index_0_long = 0;
                  index_0_long < back_col;
                  ++index_0_long
              )
            {
              fb_spalte_datarow = null;
              fb_spalte_datarow = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[index_0_long];

              providertype = 0;
              // Only rows whose ProviderType equals FbDbType.Text or FbDbType.Binary go on to the
              // character-set read. Rows with an empty ColumnName are skipped as well, because the
              // read is keyed by name.
              providertype = Convert.ToInt32(fb_spalte_datarow["ProviderType"]);
              if
                (
                    providertype != (int)FbDbType.Text &&
                    providertype != (int)FbDbType.Binary
                )
              {
                continue;
              }

              fb_spalten_name = string.Empty;
              fb_spalten_name = Convert.ToString(fb_spalte_datarow["ColumnName"]);

              if
                (
                    string.IsNullOrEmpty(
                        fb_spalten_name
                    ) == true
                )
              {
                continue;
              }

              aufruf_ok = false;
              // The character-set read gets the table, the column name and the provider type. A
              // false result from any one column raises the stop flag and ends the whole
              // preparation.
              aufruf_ok =
                  cls_code_fb_charset.p_f_blob_char_set_auslesen
                      (
                          l_fb_tabelle_basis // p_fb_tabelle_basis
                        , fb_spalten_name
                        , providertype
                      );

              ++back_pos;

              if
              (
                  aufruf_ok == false
              )
              {
                cls_statics.p_eigenschaften.p_stop =
                  cls_stop.p_f_err(true, true, false, back_pos.ToString());
              }
              if
                (
                    cls_statics.p_eigenschaften.p_stop == true
                )
              {
                break;
              }
            }
            index_0_long = 0;

            if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
            {
              break;
            }

            try_erfolgreich_gelaufen = true;
          }
          catch (System.Exception ex_try)
          {
            cls_try.p_f_err(ex_try, true, true, false, try_code__long.ToString());
          }
          ++back_pos;

          if
            (
                try_erfolgreich_gelaufen == false
            )
          {
            cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }
        }

        // Success is reached only after all three stages: AllowDBNull, DefaultValue and, where
        // applicable, the character sets.
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      // These releases run after the block on success and on failure alike, as long as the method
      // got past its first check.
      fb_default_werte = cls_dispose.p_f_dispose_cls_datatable(fb_default_werte);
      res_not_null = cls_dispose.p_f_dispose_cls_datatable(res_not_null);

      fb_default_werte = null;
      res_not_null = null;
      fb_spalte_datarow = null;
      dr_not_null = null;
      default_wert = null;


      return L__boo_rueckgabe;
    }

    /// <summary>
    /// Reads the column schema of a SELECT * on the table and installs it as p_dt_fb_spalten, then
    /// stamps p_dt_spalten_letzte_aktualisierung. Before that, it refreshes the table's relation
    /// data. When the relation row count equals the schema row count, it replaces schema column
    /// names with the longer names that the relation data holds for the same ordinal. The table
    /// object needs a database; any failure returns false with the stop flag set.
    /// </summary>
    private static bool
      pr_f_fb_tabelle_spalten_aktualisieren_ausfuehren_v2
                      (
                          cls_fb_tabelle_basis
                            l_fb_tabelle_basis
                      )
    {
      cls_startwerte.p_v_default();

      cls_datatable
        fb_schema = null;

      cls_datatable
        res__datatable = null;

      string
        sql_string___string = null;

      string
        spalten_name__platzhalter = null;

      string
        sql_spalten_name__unterspalten = null;


      bool
        L__boo_erfolgreich_gelaufen = false;

      bool
        aufruf_ok = false;

      bool
          geaendert = false;

      int
        fb_schema_spaltennummer = 0;

      int
        fb_schema_rows_count = 0;

      int
        index_1_long = 0;


      int
        back_pos = 0;


      byte
        f_err_c = 0;
      //==========


      L__boo_erfolgreich_gelaufen = false;

      // The guard checks the table object first and its database second, so the second test never
      // runs on a null table object.
      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        ++back_pos;

        if
        (
            l_fb_tabelle_basis == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        ++back_pos;

        if
        (
            l_fb_tabelle_basis.p_fb_datenbank == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_erfolgreich_gelaufen;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        //=========

        sql_string___string = string.Empty;
        // The table name goes inside double quotes and is therefore used as a quoted identifier,
        // which must match the stored spelling and case exactly.
        sql_string___string =
          cls_texte.p_f_format(new object[]
          {
            "SELECT * FROM \"{0}\";"
            , l_fb_tabelle_basis.p_name
          });

        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        fb_schema = null;
        // Only the result's schema is used. The code below reads one row per result column and
        // takes the fields ColumnName, ColumnOrdinal and BaseColumnName from it.
        fb_schema =
          cls_fb_db_lesen.p_f_fb_data_reader_schema_nach_data_table
              (
                  l_fb_tabelle_basis.p_fb_datenbank
                , l_fb_tabelle_basis
                , sql_string___string
              );

        ++back_pos;

        if
        (
            fb_schema == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        res__datatable = null;
        res__datatable =
            cls_konvertierung.
              p_f_datatable_zu_cls_datatable
                (
                    fb_schema.GetChanges()
                );


        /*
         * Aktualisieren der relations. (benötigt für den Spaltennamen).
         * */
        aufruf_ok = false;
        // The relation data is refreshed here because it is the source of the full column names
        // that are looked up by ordinal below.
        aufruf_ok =
          cls_code_fb.
            p_f_tabelle_relations_aktualisieren
                (
                    l_fb_tabelle_basis
                );

        ++back_pos;

        if
        (
            aufruf_ok == false
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        /*
         * Nur bei gleicher Anzahl von Spalten und relations die Spaltennamen anpassen.
         * */
        if
        (
            (l_fb_tabelle_basis.p_dt_fb_relations.Rows.Count)
            ==
            (fb_schema.Rows.Count)
        )
        {
          // Names are corrected only when both sources list the same number of columns, so that
          // one ordinal can be taken to mean the same column in both. sql_string___string is
          // reused here as the text of the log message, starting with its heading line.
          sql_string___string = string.Empty;
          sql_string___string += "Folgende Spaltennamen wurden korrigiert:";


          geaendert = false;

          fb_schema_rows_count = 0;
          fb_schema_rows_count = fb_schema.Rows.Count;

          index_1_long = 0;
          for (
                index_1_long = 0;
                index_1_long < fb_schema_rows_count;
                ++index_1_long
              )
          {
            spalten_name__platzhalter = string.Empty;
            spalten_name__platzhalter = Convert.ToString(fb_schema.Rows[index_1_long]["ColumnName"]);
            spalten_name__platzhalter = spalten_name__platzhalter.Trim();


            fb_schema_spaltennummer = 0;
            // ColumnOrdinal is the key into the relation data.
            // p_f_spaltenname_aus_den_relations_v1 gives an empty string when it finds nothing,
            // and that case only adds a 'not found' line and leaves the row as it is.
            fb_schema_spaltennummer = Convert.ToInt32(fb_schema.Rows[index_1_long]["ColumnOrdinal"]);


            sql_spalten_name__unterspalten = string.Empty;
            sql_spalten_name__unterspalten =
                cls_code_fb.
                  p_f_spaltenname_aus_den_relations_v1
                      (
                          l_fb_tabelle_basis.p_dt_fb_relations
                        , fb_schema_spaltennummer
                      );

            if
            (
                string.IsNullOrEmpty(sql_spalten_name__unterspalten) == true
            )
            {
              sql_string___string =
                sql_string___string + Environment.NewLine +
                  "spaltenname nicht gefunden";

              continue;
            }
            // An identical name needs no change and produces no log line.
            if
            (
                sql_spalten_name__unterspalten == spalten_name__platzhalter
            )
            {
              continue;
            }

            // A name is replaced only when the relation name extends the schema name. For example,
            // schema 'KUNDE_NR' and relation 'KUNDE_NR_ALT' gives 'KUNDE_NR_ALT' in both
            // ColumnName and BaseColumnName. A relation name that differs in any other way leaves
            // the row unchanged and unlogged.
            if
            (
                sql_spalten_name__unterspalten.StartsWith(spalten_name__platzhalter) == true
            )
            {
              fb_schema.Rows[index_1_long]["ColumnName"] = sql_spalten_name__unterspalten;
              fb_schema.Rows[index_1_long]["BaseColumnName"] = sql_spalten_name__unterspalten;

              sql_string___string =
                sql_string___string + Environment.NewLine +
                  "'" + spalten_name__platzhalter + "'" + "  -  " + "'" + sql_spalten_name__unterspalten + "'";
              geaendert = true;
            }
          }
          index_1_long = 0;

          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }


          // The message is logged only when at least one name was replaced; 'not found' lines on
          // their own are never logged.
          if
          (
              geaendert == true
          )
          {
            cls_loggen.p_v_meldung_loggen(sql_string___string);
          }

          // AcceptChanges commits the name edits, so the installed schema table carries no pending
          // changes.
          fb_schema.AcceptChanges();
        }


        res__datatable = null;
        res__datatable =
            cls_konvertierung.
              p_f_datatable_zu_cls_datatable
                (
                    fb_schema.GetChanges()
                );

        // The schema table becomes the table object's p_dt_fb_spalten, replacing whatever it held,
        // and the refresh time is recorded with it.
        l_fb_tabelle_basis.p_dt_fb_spalten = fb_schema;

        l_fb_tabelle_basis.p_dt_spalten_letzte_aktualisierung = System.DateTime.Now;

        res__datatable = null;
        res__datatable =
            cls_konvertierung.
              p_f_datatable_zu_cls_datatable
                (
                    l_fb_tabelle_basis.p_dt_fb_spalten.GetChanges()
                );


        // Success requires the schema read and the relation refresh. The name correction itself
        // cannot fail; it only logs.
        L__boo_erfolgreich_gelaufen = true;
      }
      f_err_c = 0;


      fb_schema =
        cls_dispose.p_f_dispose_cls_datatable
            (
                fb_schema
            );

      fb_schema = null;

      return L__boo_erfolgreich_gelaufen;
    }

    private bool
      pr_f_FbDbType_aendern
        (
            FbDbType
              l_FbDbType_neu
        )
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }

    private bool
      pr_f_size_aendern()
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }

    private bool
      pr_f_precision_scale_aendern()
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;

      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }

    private bool
      pr_f_default_wert_aendern()
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }


    private bool
      pr_f_allow_dbnull_aendern()
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }

    private bool
      pr_f_blob_segment_size_aendern()
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }

    private bool
      pr_f_blob_char_set_geaendert_aendern()
    {
      cls_startwerte.p_v_default();


      bool
        L__boo_rueckgabe = false;

      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {

      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      return L__boo_rueckgabe;
    }

    #endregion private Methoden

    #region interne Methoden

    /// <summary>
    /// Loads p_dt_fb_spalten straight from an FbDataReader. It reopens the connection if needed,
    /// runs SELECT FIRST 1 * on the table, reads the schema through
    /// p_f_schema_auslesen_incl_korrektur and stores a copy of that schema. A failed reconnect
    /// raises the stop flag. An empty SQL text, a missing reader or a missing schema return false
    /// without raising it.
    /// </summary>
    internal static bool
      p_f_tabelle_fb_spalten_auslesen
            (
                cls_fb_tabelle_basis
                  l_fb_tabelle_basis
            )
    {
      cls_startwerte.p_v_default();

      FbCommand
        l_fb_command = null;

      FbDataReader
        l_fb_datareader = null;

      cls_datatable
        fb_schema = null;

      cls_datatable
        out_datatable = null;

      string
        sql_string___string = null;

      bool
        L__boo_rueckgabe = false;

      bool
        aufruf_ok = false;

      int
        try_code__long = 0;

      int
        back_pos = 0;


      byte
        f_err_c = 0;
      byte
        f_stop_c = 0;
      //==========


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        ++back_pos;

        if
        (
            l_fb_tabelle_basis == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      // f_stop_c makes this block run exactly once: it starts at 1, the body runs, and after ++
      // the condition f_stop_c == 1 is false. A break leaves the block early.
      for (
           f_stop_c = 1;
           f_stop_c == 1;
           ++f_stop_c
          )
      {
        /*
         * Verbindung kontrollieren.
         * */
        if
        (
            l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State !=
                System.Data.ConnectionState.Open
        )
        {
          // Any connection state other than Open, such as Closed or Broken, leads to a reopen
          // through cls_code_fb_verbindung. Only a false result from that reopen raises the stop
          // flag.
          aufruf_ok = false;
          aufruf_ok =
              cls_code_fb_verbindung.
                p_f_fb_connection_reopen
                    (
                        l_fb_tabelle_basis.p_fb_datenbank
                    );

      ++back_pos;

      if
      (
          aufruf_ok == false
      )
      {
        cls_statics.p_eigenschaften.p_stop =
           cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }
        }


        sql_string___string = string.Empty;
        try
        {
          ++try_code__long;

          // FIRST 1 limits the result to at most one row, because only the reader's schema is
          // used. A table without rows still yields its schema.
          sql_string___string =
            string.Format("SELECT FIRST 1 * FROM \"{0}\";"
                    , l_fb_tabelle_basis.p_name);

      }
      catch (Exception try_exception)
      {
        cls_exception.p_f_exception(try_exception, true, back_pos.ToString());
      }
      // An empty SQL text means the formatting threw. The block then ends with false, and the
      // report is left to cls_exception.
      if
      (
          string.IsNullOrEmpty(sql_string___string) == true
      )
      {
        break;
      }

      // On a dialect 1 connection the statement is rewritten by
      // cls_texte.p_f_sql_string_dialect_1. This happens before the text is recorded, so the SQL
      // history holds the statement as it is executed.
      if
      (
          l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection_string_builder.Dialect == 1
      )
      {
        sql_string___string = cls_texte.p_f_sql_string_dialect_1(sql_string___string);
      }

      if
        (
            cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true
        )
      {
        l_fb_tabelle_basis.p_fb_datenbank.p_liste_sql_strings.p_v_add(
            sql_string___string);
      }

      l_fb_command = null;
      // The command is bound to the database's shared p_fb_connection, which the check above has
      // brought to the Open state.
      l_fb_command = new FbCommand();
      l_fb_command.CommandText = sql_string___string;
      l_fb_command.Connection = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection;

      try
      {
        ++try_code__long;

        l_fb_datareader = null;
        // Exceptions from ExecuteReader are caught and reported. The reader then stays null, and
        // the check below ends the block.
        l_fb_datareader = l_fb_command.ExecuteReader();

      }
      catch (Exception try_exception)
      {
        cls_exception.p_f_exception(try_exception, true, back_pos.ToString());
      }
      if
      (
          l_fb_datareader == null
      )
      {
        break;
      }


      /*
       * BlobSubtype einlesen.
       * */
      fb_schema = null;
      // The open reader is handed over instead of running the query again, so the schema describes
      // exactly this statement. A null schema ends the block with false.
      fb_schema = cls_fb_db_lesen.
                        p_f_schema_auslesen_incl_korrektur
                            (
                                l_fb_tabelle_basis.p_fb_datenbank
                              , l_fb_tabelle_basis
                              , l_fb_datareader
                            );

      if
      (
          fb_schema == null
      )
      {
        break;
      }


      out_datatable = null;
      out_datatable =
          cls_konvertierung.p_f_datatable_zu_cls_datatable(
              fb_schema.GetChanges()
          );

      fb_schema.AcceptChanges();


      // The old p_dt_fb_spalten is disposed and replaced by fb_schema.Copy(), a separate table
      // with the same columns and rows. A copy is needed because fb_schema itself is disposed
      // after the block.
      l_fb_tabelle_basis.p_dt_fb_spalten =
          cls_dispose.p_f_dispose_cls_datatable(
              l_fb_tabelle_basis.p_dt_fb_spalten
          );
      l_fb_tabelle_basis.p_dt_fb_spalten =
          cls_konvertierung.p_f_datatable_zu_cls_datatable(
              fb_schema.Copy()
          );


      out_datatable = null;
      out_datatable =
          cls_konvertierung.p_f_datatable_zu_cls_datatable(
              l_fb_tabelle_basis.p_dt_fb_spalten.GetChanges()
          );


      // Success is set only after the copy is in place.
      L__boo_rueckgabe = true;
      }
      f_stop_c = 0;


      // Whenever a reader exists it is closed first. The dispose helpers then release reader,
      // command and the schema table, and their results clear the locals.
      if
        (
            l_fb_datareader != null
        )
      {
        l_fb_datareader.Close();
      }
      l_fb_datareader = cls_dispose.p_f_dispose_fb_datareader(l_fb_datareader);

      l_fb_command = cls_dispose.p_f_dispose_fb_command(l_fb_command);
      fb_schema = cls_dispose.p_f_dispose_cls_datatable(fb_schema);

      l_fb_command = null;
      l_fb_datareader = null;
      fb_schema = null;


      return L__boo_rueckgabe;
    }

    /// <summary>
    /// Makes sure p_dt_fb_spalten holds the table's columns, reading them only when needed. A null
    /// schema table is replaced by an empty cls_datatable, and l_neu_einlesen_erzwingen clears the
    /// rows and the list first. The read runs only when the table has no columns or no rows; it is
    /// the schema refresh followed by the display preparation, which gets
    /// l_fb_spalten_aktualisieren. With data already present and no forcing, the method returns
    /// true without touching the database.
    /// </summary>
    internal static bool
      p_f_tabelle_fb_spalten_aktualisieren_v2
            (
                cls_fb_tabelle_basis
                  l_fb_tabelle_basis
                , bool
                    l_neu_einlesen_erzwingen = false
                , bool
                    l_fb_spalten_aktualisieren = false
            )
    {
      cls_startwerte.p_v_default();

      cls_datatable
        L_datatable__local = null;

      cls_datatable
        out_datatable = null;

      int
        back_col = 0;

      int
        back_row = 0;


      bool
        L__boo_rueckgabe = false;

      bool
        aufruf_ok = false;


      int
        back_pos = 0;


      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;


      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        ++back_pos;

        if
          (
              l_fb_tabelle_basis == null
          )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        // After this step p_dt_fb_spalten is never null, so the later count always reads real
        // values.
        if
        (
            l_fb_tabelle_basis.p_dt_fb_spalten == null
        )
        {
          l_fb_tabelle_basis.p_dt_fb_spalten = null;
          l_fb_tabelle_basis.p_dt_fb_spalten = new cls_datatable();
        }

        if
        (
            l_neu_einlesen_erzwingen == true
        )
        {
          // DataTable.Clear removes the rows but keeps the columns, so a forced call is caught
          // below by its row count of zero. The list is cleared without a null check, so a forced
          // call needs an existing p_liste_fb_spalten.
          l_fb_tabelle_basis.p_dt_fb_spalten.Clear();

          l_fb_tabelle_basis.p_liste_fb_spalten.Clear();
        }


        back_row = 0;
        back_col = 0;
        if
        (
            l_fb_tabelle_basis.p_dt_fb_spalten != null
        )
        {
          back_col = l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count;
          back_row = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
        }

        // Example: a table read before with 6 rows and no forcing has back_col above 0 and
        // back_row = 6 and skips the read. After a forced Clear back_row is 0, so the read runs.
        if
        (
            back_col == 0 ||
            back_row == 0
        )
        {
          /*
           * Information zur gdb - Datei.
           * */
          aufruf_ok = false;
          // The display preparation rereads the schema itself, so p_dt_fb_spalten ends up as that
          // second read, with AllowDBNull and DefaultValue filled in.
          aufruf_ok =
            pr_f_fb_tabelle_spalten_aktualisieren_ausfuehren_v2
                (
                    l_fb_tabelle_basis
                );

      ++back_pos;

      if
      (
          aufruf_ok == false
      )
      {
        cls_statics.p_eigenschaften.p_stop =
          cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }


      /*
       * Die ausgelesenen Tabellen-Spalten werden für die Anzeige
       * im Datenbankfenster (frm_dgv) angepasst (ergänzt).
       * */
      aufruf_ok = false;
      // l_fb_spalten_aktualisieren is passed on unchanged. With true, the list items also receive
      // AllowDBNull and DefaultValue, and the list is rebuilt first if its size differs.
      aufruf_ok =
        pr_f_fb_tabelle_spalten_zur_anzeige_aufbereiten
            (
                l_fb_tabelle_basis
              , l_fb_spalten_aktualisieren
            );

      ++back_pos;

      if
      (
          aufruf_ok == false
      )
      {
        cls_statics.p_eigenschaften.p_stop =
          cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }
        }

      }
      f_err_c = 0;

      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return L__boo_rueckgabe;
      }

      // Success is set in a separate block that is reached only when neither the checks nor the
      // read raised the stop flag.
      for (
	      f_err_c = 1;
	      f_err_c <= 1;
	      ++f_err_c
      )
      {
	    L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      L_datatable__local = cls_dispose.p_f_dispose_cls_datatable(L_datatable__local);
      out_datatable = cls_dispose.p_f_dispose_cls_datatable(out_datatable);

      L_datatable__local = null;
      out_datatable = null;


      return L__boo_rueckgabe;
    }
    // internal static bool p_f_tabelle_fb_spalten_aktualisieren_v2

    internal static bool
      p_f_tabelle_fb_spalten_anzeigen_v2
        (
            cls_fb_tabelle_basis
              l_fb_tabelle_basis
        )
    {
      // Opens a non-modal grid window listing the table's columns. It clears the primary-key
      // message flag and calls p_f_primary_key_meldung_v3, then prepares the schema rows for
      // display without touching the column list. It then creates frm_dgv in column mode with
      // p_dt_fb_spalten as its data and keeps the window on the table object. Returns true once
      // the window is shown.
      cls_startwerte.p_v_default();

      frm_dgv
        l_frm_dgv = null;

      cls_datatable
        fb_spalten = null;

      cls_datatable
        out_datatable = null;

      cls_datatable
        L_datatable__local = null;


      bool
        L__boo_erfolgreich_gelaufen = false;

      bool
        aufruf_ok = false;

      int
        back_pos = 0;


      byte
        f_err_c = 0;


      L__boo_erfolgreich_gelaufen = false;


      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        ++back_pos;

        if
        (
            l_fb_tabelle_basis == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_erfolgreich_gelaufen;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        // The flag is cleared right before p_f_primary_key_meldung_v3 runs. That call's return
        // value is not checked, so it cannot prevent the display.
        cls_statics.p_eigenschaften.
            p_primary_key_meldung_wurde_bereits_angezeigt = false;

        cls_code_fb_primary_key.
            p_f_primary_key_meldung_v3
                (
                    l_fb_tabelle_basis
                    , false
                );


        aufruf_ok = false;
        // Passing false leaves p_liste_fb_spalten untouched; only the schema table is rebuilt with
        // AllowDBNull, DefaultValue and the character sets for the grid.
        aufruf_ok =
          pr_f_fb_tabelle_spalten_zur_anzeige_aufbereiten
              (
                  l_fb_tabelle_basis
                  , false
              );

        ++back_pos;

        if
        (
            aufruf_ok == false
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        /*
         * Form erstellen.
         * */
        l_frm_dgv = null;
        l_frm_dgv = new frm_dgv();

        aufruf_ok = false;
        // The form is initialised with the table object and dgv_modus.spalten. A false result
        // raises the stop flag before any other property is set or the window is shown.
        aufruf_ok = l_frm_dgv.p_f_initialisieren(
            l_fb_tabelle_basis
          , pc_enum.dgv_modus.spalten
          );

        ++back_pos;

        if
        (
            aufruf_ok == false
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        // The grid gets a fixed control name, and the form's button mode is set to beenden.
        l_frm_dgv.p_dgv_daten.Name =
            "l_frm_dgv_spalten";

        l_frm_dgv.p_button_modus =
            pc_enum.button_modus.beenden;


        out_datatable = null;
        out_datatable =
            cls_konvertierung.p_f_datatable_zu_cls_datatable(
                l_fb_tabelle_basis.p_dt_fb_spalten.GetChanges()
            );

        // The grid's data is the table object's own p_dt_fb_spalten, as it was prepared above.
        l_frm_dgv.p_dt_daten =
            l_fb_tabelle_basis.p_dt_fb_spalten;

        out_datatable = null;
        out_datatable =
            cls_konvertierung.p_f_datatable_zu_cls_datatable(
                l_fb_tabelle_basis.p_dt_fb_spalten.GetChanges()
            );

        out_datatable = null;
        out_datatable =
            cls_konvertierung.p_f_datatable_zu_cls_datatable(
                l_frm_dgv.p_dt_daten.GetChanges()
            );

        // Title example: a connection whose Database is DB1 and a table named KUNDE give 'DB1 -
        // KUNDE - Spalten'.
        l_frm_dgv.p_frm_titel =
            l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection_string_builder.Database +
            " - " + l_fb_tabelle_basis.p_name + " - " + "Spalten";

        // Show returns at once, so the method finishes while the window stays open. The reference
        // is kept in p_frm_dgv_spalten on the table object.
        l_frm_dgv.Show();

        l_fb_tabelle_basis.p_frm_dgv_spalten =
          l_frm_dgv;


        L__boo_erfolgreich_gelaufen = true;
      }
      f_err_c = 0;


      fb_spalten = cls_dispose.p_f_dispose_cls_datatable(fb_spalten);
      L_datatable__local = cls_dispose.p_f_dispose_cls_datatable(L_datatable__local);

      l_frm_dgv = null;
      fb_spalten = null;
      out_datatable = null;
      L_datatable__local = null;


      return L__boo_erfolgreich_gelaufen;
    }
    // internal static bool p_f_tabelle_fb_spalten_anzeigen_v2

    internal static string
      p_f_fb_spalte_name_korrigieren
                (
                    string
                      l_text_uebergabe
                )
    {
      // Turns a text into a usable column name. For each entry of
      // p_liste_sonderzeichen_fb_spalte_name, in list order, it drops one occurrence at the start
      // and one at the end and replaces the rest with '_'. It then prefixes 'SP' when the result
      // begins with a digit. Null or empty input, or any exception, raises the stop flag and
      // returns an empty string.
      cls_startwerte.p_v_default();

      string
        L_text_rueckgabe = null;

      string
        L_text_local = null;

      string
        sonderzeichen = null;

      string
        teilstring = null;

      bool
        L__boo_erfolgreich_gelaufen = false;

      bool
        L__boo_erstes_zeichen_ziffer = false;


      int
        L_long_local = 0;

      int
        endlos_count = 0;

      int
        cnt_max = 0;

      int
        cnt_pos = 0;


      byte
        f_err_c = 0;


      L_text_rueckgabe = string.Empty;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        // In this method endlos_count plays the role of back_pos: it numbers the checks for
        // cls_stop.p_f_err.
        ++endlos_count;

        if
        (
            string.IsNullOrEmpty(l_text_uebergabe) == true
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, endlos_count.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L_text_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        L_text_local = string.Empty;
        L_text_local = l_text_uebergabe;

        try
        {
          ++L_long_local;


          L__boo_erfolgreich_gelaufen = false;


          L_text_local = string.Empty;
          L_text_local = l_text_uebergabe;


          cnt_max = 0;
          // The list of characters is global. The order of its entries matters when one entry is
          // part of another, since earlier entries are handled first.
          cnt_max = cls_statics.p_eigenschaften.p_liste_sonderzeichen_fb_spalte_name.Count;

          cnt_pos = 0;
          for (
                ;
                cnt_pos < cnt_max;
                ++cnt_pos
              )
          {
            sonderzeichen = null;
            sonderzeichen = cls_statics.p_eigenschaften.p_liste_sonderzeichen_fb_spalte_name[
              cnt_pos];

            // An entry not contained in the text is skipped at once; no trimming or replacing is
            // done for it.
            if
            (
                L_text_local.Contains(sonderzeichen) != true
            )
            {
              continue;
            }

            if
            (
                L_text_local.StartsWith(sonderzeichen) == true
            )
            {
              // Only one leading and one trailing occurrence are removed. With '-' in the list,
              // '--a-' loses its first and last '-' to become '-a', and the loop below turns that
              // into '_a'.
              L_text_local = L_text_local.Substring(sonderzeichen.Length);
            }

            if
            (
                L_text_local.EndsWith(sonderzeichen) == true
            )
            {
              L_text_local = L_text_local.Substring(0,
                  L_text_local.Length - sonderzeichen.Length);
            }
            // This loop has an empty body and does its work in its own header: it tests Contains
            // and calls Replace. Replace already replaces every occurrence, so one pass normally
            // leaves nothing to replace.
            for
            (
                ;
                L_text_local.Contains(sonderzeichen) == true;
                L_text_local = L_text_local.Replace(sonderzeichen, "_")
            )
            {
            }
          }
          cnt_pos = 0;

          if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
          {
            break;
          }


          teilstring = string.Empty;
          // The first character decides the prefix. If stripping has left an empty string,
          // Substring(0, 1) throws ArgumentOutOfRangeException, which the catch reports and turns
          // into a stop. Example with '-' in the list: the input '-' is empty by this point.
          teilstring = L_text_local.Substring(0, 1);


          L__boo_erstes_zeichen_ziffer = false;
          // The pattern ^[0-9]*$ applied to one character matches exactly the ASCII digits 0 to 9.
          // So '7abc' becomes 'SP7abc', while 'abc' and '_7' stay as they are.
          L__boo_erstes_zeichen_ziffer =
                System.Text.RegularExpressions.Regex.IsMatch(teilstring, "^[0-9]*$");

          if
            (
                L__boo_erstes_zeichen_ziffer == true
            )
          {
            L_text_local = "SP" + L_text_local;
          }


          L__boo_erfolgreich_gelaufen = true;
        }
        catch (Exception nfehler)
        {
          // The catch only reports; the success flag left false then raises the stop flag in the
          // check that follows.
          cls_try.p_f_err(nfehler, true, true, false, L_long_local.ToString());
        }
        ++endlos_count;

        if
        (
            L__boo_erfolgreich_gelaufen == false
        )
        {
          cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, endlos_count.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        // The result is assigned only after the success check, so every failure returns
        // string.Empty.
        L_text_rueckgabe = L_text_local;
      }
      f_err_c = 0;


      return L_text_rueckgabe;
    }

    internal static bool
      p_f_fb_spalte_aendern
                (
                    cls_fb_spalte
                        l_fb_spalte
                )
    {
      // Opens the column editor for one column. It forces a fresh read of the owning table's
      // columns, rebuilds p_liste_fb_spalten through cls_code_fb_neu and finds the fresh entry
      // with the same p_ColumnName. It passes that entry and the given column to
      // p_f_werte_uebertragen and shows frm_spalte in spalte_aendern mode with the result. The
      // column and its p_fb_tabelle_basis must be non-null; each failed step raises the stop flag,
      // and then no window opens.
      cls_startwerte.p_v_default();

      frm_spalte
        l_frm_spalte = null;

      cls_fb_spalte
        l_fb_spalte_back = null;


      bool
        L__boo_rueckgabe = false;

      bool
        aufruf_ok = false;

      int
          back_pos = 0;


      byte
        f_err_c = 0;


      L__boo_rueckgabe = false;

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        // The column is checked first and its table second, so the second check never dereferences
        // a null column.
        ++back_pos;

        if
        (
            l_fb_spalte == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        ++back_pos;

        if
        (
            l_fb_spalte.p_fb_tabelle_basis == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        return L__boo_rueckgabe;
      }

      for (
            f_err_c = 1;
            f_err_c <= 1;
            ++f_err_c
          )
      {
        /*
         * Spalten aktualieren.
         * */
        aufruf_ok = false;
        // true forces a reread even when columns are already loaded, so the editor starts from the
        // current database state. false leaves the list to the next step, which rebuilds it.
        aufruf_ok =
          p_f_tabelle_fb_spalten_aktualisieren_v2
              (
                  l_fb_spalte.p_fb_tabelle_basis
                , true
                , false
              );

      ++back_pos;

      if
      (
          aufruf_ok == false
      )
      {
        cls_statics.p_eigenschaften.p_stop =
          cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }

      // The rebuilt list, made from the fresh schema rows and the current list, is assigned back
      // to the table object. A null result raises the stop flag.
      l_fb_spalte.p_fb_tabelle_basis.p_liste_fb_spalten =
          cls_code_fb_neu.
            p_f_liste_fb_spalten_aus_tabelle_fb_spalten
                (
                    l_fb_spalte.p_fb_tabelle_basis
                  , l_fb_spalte.p_fb_tabelle_basis.p_liste_fb_spalten
                );

      ++back_pos;

      if
      (
          l_fb_spalte.p_fb_tabelle_basis.p_liste_fb_spalten == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
           cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }


      /*
       * Fb_spalte aus Liste durch Namenssuche auslesen.
       * */
      l_fb_spalte_back = null;
      // The lookup goes by name, so a column that no longer exists under that name in the database
      // yields null and stops the method before the form is created.
      l_fb_spalte_back =
        l_fb_spalte.p_fb_tabelle_basis.p_liste_fb_spalten.
          p_f_item_name(l_fb_spalte.p_ColumnName);

      ++back_pos;

      if
      (
          l_fb_spalte_back == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
           cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }


      // The variable is replaced by whatever p_f_werte_uebertragen returns, and that object is the
      // one handed to the form. A null result raises the stop flag.
      l_fb_spalte =
        cls_fb_spalte_kopieren.
          p_f_werte_uebertragen
                    (
                        l_fb_spalte_back
                      , l_fb_spalte
                    );

      ++back_pos;

      if
      (
          l_fb_spalte == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
           cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }


      /*
       * Form anzeigen.
       * */
      l_frm_spalte = null;
      l_frm_spalte = new frm_spalte();

      aufruf_ok = false;
      // The form is initialised with the owning table and the spalte_aendern function. The column
      // is set only afterwards, through p_fb_spalte.
      aufruf_ok = l_frm_spalte.p_f_initialisieren(
          l_fb_spalte.p_fb_tabelle_basis
          , pc_enum.programm_funktion.spalte_aendern
      );

      ++back_pos;

      if
      (
          aufruf_ok == false
      )
      {
        cls_statics.p_eigenschaften.p_stop =
          cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        break;
      }


      l_frm_spalte.p_frm_titel =
          "GartaRia - Spalte";

      l_frm_spalte.p_fb_spalte =
          l_fb_spalte;

      // Show is non-modal, so true means the editor is open, not that any change was saved.
      l_frm_spalte.Show();


      L__boo_rueckgabe = true;
      }
      f_err_c = 0;


      l_fb_spalte_back = null;


      return L__boo_rueckgabe;
    }

    internal static bool
      p_f_fb_spalte_aendern_ausfuehren_v2
      (
          cls_fb_tabelle_basis
            l_fb_tabelle_basis
          , cls_fb_spalte_basis
              l_fb_spalte_bck
          , cls_fb_spalte_basis
              l_fb_spalte_basis
      )
    {
      // Applies the differences between two descriptions of one column to the database:
      // l_fb_spalte_basis is compared with l_fb_spalte_bck, and the default with the value stored
      // in the database. Flags are derived per property, then ALTER TABLE statements or
      // system-table updates run for type, size, precision and scale, default, nullability and
      // segment size. A new blob character set is applied by rebuilding the column. The method
      // ends with a forced reread of the table's columns and an information box listing each
      // applied change.
      cls_startwerte.p_v_default();

      cls_fb_datenbank
        l_fb_datenbank = null;

      cls_fb_spalte_basis
        sb = null;

      cls_fb_spalte
        kopiert = null;

      FbDbType
        fbdbtype_neu = 0;

      FbDbType
        fbdbtype_bck = 0;

      FbCharset
        blob_set = 0;

      string
        blob_set_str = null;

      FbCharset
        blob_set_bck = 0;

      string
        blob_set_bck_str = null;

      DataRow[]
        datarows_array = null;

      cls_datatable
        tabelle_spalten_datatable = null;

      cls_datatable
        default_werte_datatable = null;

      cls_datatable
        tabelle_spalten_datatable_null = null;

      cls_datatable
        check_constraints_datatable = null;

      DataRow
        fb_schema_dr = null;

      DataRow
        check_constraint_dr = null;

      DataRow
        tabelle_spalten_datarow = null;

      StringBuilder
        sql_alter = null;

      StringBuilder
        sql_hinweis = null;

      object
        default_wert = null;

      object
        spalten_default_oj = null;

      object
        res_oj = null;

      object
        feld_name_oj = null;

      string
        sql_text = null;

      string
        message_text = null;

      string
        fb_tabelle_name = null;

      string
        fb_spalte_name = null;

      string
        sql_string___string = null;

      string
        spalte_name = null;

      string
        spalten_name_tabelle = null;

      string
        rel_name__platzhalter = null;

      string
        spalten_datentyp__platzhalter = null;

      string
        clmn_name_tmp_new = null;

      int
        i_rows_count = 0;

      int
        sb_ColumnSize = 0;

      int
        sb_bck_ColumnSize = 0;

      int
        sb_NumericPrecision = 0;

      int
        sb_bck_NumericPrecision = 0;

      int
        sb_NumericScale = 0;

      int
        sb_bck_NumericScale = 0;

      int
        sb_segment_size = 0;

      int
        sb_bck_segment_size = 0;

      int
        index_2_long = 0;

      int
        index_1_long = 0;

      int
        back___long = 0;

      int
        i_rows_count_bck = 0;

      int
        try_code__long = 0;

      int
        back_pos = 0;


      bool
        rueckgabe = false;

      bool
        try_erfolgreich_gelaufen = false;

      bool
        allow_dbnull_geaendert = false;

      bool
        allow_dbnull_neu = false;

      bool
        aufruf_ok = false;

      bool
        default_geaendert = false;

      bool
        spaltengroesse_geaendert = false;

      bool
        precision_scale_geaendert = false;

      bool
        datentyp_geaendert = false;

      bool
        segmentgroesse_geaendert = false;

      bool
        blob_set_geaendert = false;

      bool
        sb_bck_AllowDBNull = false;


      byte
        f_err_c = 0;

      byte
        f_err_max = 0;


      rueckgabe = false;

      // f_err_max controls the following blocks. It stays 1 while all goes well and drops to 0
      // once the stop flag is raised, so every later one-pass loop then runs zero times and the
      // method falls through to the cleanup with false.
      f_err_max = 1;

      for (
            f_err_c = 1;
            f_err_c <= f_err_max;
            ++f_err_c
          )
      {
        // All three arguments must be non-null; back_pos 1, 2 and 3 identify which one was
        // missing.
        ++back_pos;

        if
            (
                l_fb_tabelle_basis == null
            )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        ++back_pos;

        if
            (
                l_fb_spalte_bck == null
            )
        {
          cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        ++back_pos;

        if
            (
                l_fb_spalte_basis == null
            )
        {
          cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        f_err_max = 0;
      }

      for (
            f_err_c = 1;
            f_err_c <= f_err_max;
            ++f_err_c
          )
      {
        l_fb_datenbank = null;
        // Database, table name and column name are taken once. The column name comes from
        // l_fb_spalte_basis, so every lookup below needs that name to exist in the database as it
        // stands.
        l_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;


        fb_tabelle_name = null;
        fb_tabelle_name = l_fb_tabelle_basis.p_name;


        fb_spalte_name = string.Empty;
        fb_spalte_name = l_fb_spalte_basis.p_ColumnName;


        if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
        {
          break;
        }
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        f_err_max = 0;
      }


      for (
            f_err_c = 1;
            f_err_c <= f_err_max;
            ++f_err_c
          )
      {
        /*
         * Fb_spalte aus Datenbank auslesen.
         * */
        sql_string___string = string.Empty;
        sql_string___string =
          cls_texte.p_f_format(new object[]
          {
            "SELECT * FROM \"{0}\";"
            , fb_tabelle_name
          });

        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        tabelle_spalten_datatable = null;
        // The schema of a SELECT * gives one row per column. The filter ColumnName = 'name' must
        // then match exactly one row, so no match, or more than one, stops the run.
        tabelle_spalten_datatable =
            cls_fb_db_lesen.p_f_fb_data_reader_schema_nach_data_table(
                l_fb_datenbank
                , l_fb_tabelle_basis
                , sql_string___string
            );

        ++back_pos;

        if
        (
            tabelle_spalten_datatable == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        sql_string___string = string.Empty;
        sql_string___string =
            cls_texte.p_f_format(new object[]
            {
              "ColumnName = '{0}'"
              , fb_spalte_name
            });

        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        datarows_array = null;

        try
        {
          ++try_code__long;

          // DataTable.Select parses the filter as an expression. A single quote inside the column
          // name makes it throw; the catch reports this, leaves datarows_array null, and the next
          // check stops.
          datarows_array =
                    tabelle_spalten_datatable.Select(sql_string___string);
        }
        catch (Exception try_exception)
        {
          cls_try.p_f_err(try_exception, true, true, false, try_code__long.ToString());
        }
        ++back_pos;

        if
        (
            datarows_array == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
               cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        i_rows_count = 0;
        i_rows_count = datarows_array.Length;
        ++back_pos;
        if
        (
            i_rows_count != 1
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        fb_schema_dr = null;
        fb_schema_dr = datarows_array[0];

        sb = null;
        // sb is built from the database row. Its p_FbDbType later decides whether precision and
        // scale are altered, and its p_AllowDBNull is set to false below when the column is
        // missing from the nullable list.
        sb =
            cls_code_fb_spalten_anlegen.
              p_f_fb_spalte_aus_datarow_v2
                  (
                      l_fb_tabelle_basis // p_fb_tabelle_basis
                      , fb_schema_dr
                  );

        ++back_pos;

        if
        (
            sb == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        default_werte_datatable = null;
        // The stored defaults decide spalten_default_oj. It stays null when the table has no
        // defaults at all or none for this column; otherwise it is the column's RDB$DEFAULT_SOURCE
        // in display form.
        default_werte_datatable =
          cls_code_fb.
                  p_f_fb_default_werte(
                      l_fb_tabelle_basis // l_fb_tabelle_basis
                  );

        ++back_pos;

        if
        (
            default_werte_datatable == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
             cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        i_rows_count = 0;
        i_rows_count = default_werte_datatable.Rows.Count;

        if
        (
            i_rows_count == 0
        )
        {
          spalten_default_oj = null;
        }
        else
        {
          // When defaults exist, the table is also stored on the table object before it is
          // searched by RDB$FIELD_NAME.
          l_fb_tabelle_basis.p_fb_tabelle_default_werte = default_werte_datatable;

          sql_string___string = string.Empty;
          sql_string___string =
            cls_texte.p_f_format(new object[]
            {
              "RDB$FIELD_NAME = '{0}'"
              , fb_spalte_name
            });

          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }


          datarows_array = null;

          try
          {
            ++try_code__long;

            datarows_array =
                        default_werte_datatable.Select(sql_string___string);
          }
          catch (Exception try_exception)
          {
            cls_try.p_f_err(try_exception, true, true, false, try_code__long.ToString());
          }
          ++back_pos;

          if
          (
              datarows_array == null
          )
          {
            cls_statics.p_eigenschaften.p_stop =
               cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }

          i_rows_count = 0;
          i_rows_count = datarows_array.Length;
          // Only exactly one matching row sets the value; zero matches keep spalten_default_oj
          // null.
          if
          (
              i_rows_count == 1
          )
          {
            spalten_default_oj = null;
            spalten_default_oj =
                    datarows_array[0]["RDB$DEFAULT_SOURCE"];
            spalten_default_oj =
                 cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(
                      spalten_default_oj
                  );
          }
        }


        tabelle_spalten_datatable_null = null;
        // p_f_allow_dbnull_spalten_einer_tabelle lists the columns that may hold NULL. A column
        // missing from that list is NOT NULL, and sb records this.
        tabelle_spalten_datatable_null =
            p_f_allow_dbnull_spalten_einer_tabelle(
                l_fb_tabelle_basis
            );

        ++back_pos;

        if
        (
            tabelle_spalten_datatable_null == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
            cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        i_rows_count = 0;
        i_rows_count = tabelle_spalten_datatable_null.Rows.Count;


        l_fb_tabelle_basis.p_fb_tabelle_default_werte = default_werte_datatable;


        sql_string___string = string.Empty;
        sql_string___string =
          cls_texte.p_f_format(new object[]
          {
            "RDB$FIELD_NAME = '{0}'"
            , fb_spalte_name
          });

        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }


        datarows_array = null;

        try
        {
          ++try_code__long;

          datarows_array =
                        tabelle_spalten_datatable_null.Select(sql_string___string);
        }
        catch (Exception try_exception)
        {
          cls_try.p_f_err(try_exception, true, true, false, try_code__long.ToString());
        }
        ++back_pos;

        if
        (
            datarows_array == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
               cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        ++back_pos;

        if
        (
            datarows_array == null
        )
        {
          cls_statics.p_eigenschaften.p_stop =
               cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        i_rows_count = 0;
        i_rows_count = datarows_array.Length;
        // Zero rows for this column name means it is not nullable. A match leaves sb.p_AllowDBNull
        // as the schema row gave it.
        if
        (
            i_rows_count == 0
        )
        {
          sb.p_AllowDBNull = false;
        }

        // sb_ColumnSize, sb_NumericPrecision, sb_NumericScale, sb_segment_size,
        // sb_bck_AllowDBNull, fbdbtype_bck and the blob_set_bck values all come from
        // l_fb_spalte_bck. sb_bck_ColumnSize, sb_bck_NumericPrecision, sb_bck_NumericScale and
        // sb_bck_segment_size are filled from l_fb_spalte_basis in the next blocks, and each flag
        // compares one such pair.
        sb_ColumnSize = 0;
        sb_ColumnSize =
            l_fb_spalte_bck.p_ColumnSize;

        sb_NumericPrecision = 0;
        sb_NumericPrecision =
            l_fb_spalte_bck.p_NumericPrecision;

        sb_NumericScale = 0;
        sb_NumericScale =
            l_fb_spalte_bck.p_NumericScale;

        sb_bck_AllowDBNull = false;
        sb_bck_AllowDBNull =
            l_fb_spalte_bck.p_AllowDBNull;

        fbdbtype_bck = 0;
        fbdbtype_bck =
            l_fb_spalte_bck.p_FbDbType;

        sb_segment_size = 0;
        sb_segment_size =
          l_fb_spalte_bck.p_BlobSegmentSize;

        blob_set_bck = 0;
        blob_set_bck =
          l_fb_spalte_bck.p_BlobCharacterSet;

        blob_set_bck_str = string.Empty;
        blob_set_bck_str =
          l_fb_spalte_bck.p_BlobCharacterSet_string;
      }
      f_err_c = 0;

      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        f_err_max = 0;
      }


      for (
            f_err_c = 1;
            f_err_c <= f_err_max;
            ++f_err_c
          )
      {
        // All flags and target values are reset first, so a property counts as changed only
        // through the comparisons in this block.
        datentyp_geaendert = false;
        default_geaendert = false;

        spaltengroesse_geaendert = false;
        precision_scale_geaendert = false;

        allow_dbnull_geaendert = false;
        blob_set_geaendert = false;
        segmentgroesse_geaendert = false;

        fbdbtype_neu = 0;

        sb_bck_ColumnSize = 0;
        sb_bck_NumericPrecision = 0;
        sb_bck_NumericScale = 0;
        allow_dbnull_neu = false;


        sb_bck_ColumnSize = l_fb_spalte_basis.p_ColumnSize;

        // Size example: 50 in l_fb_spalte_bck and 80 in l_fb_spalte_basis set
        // spaltengroesse_geaendert and take the type from l_fb_spalte_basis. The ALTER statement
        // below then uses 80.
        if
        (
            sb_ColumnSize !=
                sb_bck_ColumnSize
        )
        {
          spaltengroesse_geaendert = true;
          fbdbtype_neu = l_fb_spalte_basis.p_FbDbType;
        }


        sb_bck_NumericPrecision = l_fb_spalte_basis.p_NumericPrecision;
        sb_bck_NumericScale = l_fb_spalte_basis.p_NumericScale;
        // Precision and scale count as one change: either one differing is enough. For example,
        // (8, 2) against (10, 2) sets the flag, and the ALTER below then writes both new values.
        if
        (
            sb_NumericPrecision !=
                sb_bck_NumericPrecision ||
            sb_NumericScale !=
                sb_bck_NumericScale
        )
        {
          precision_scale_geaendert = true;
          fbdbtype_neu = l_fb_spalte_basis.p_FbDbType;
        }


        // The default is compared with the database value, not with l_fb_spalte_bck. With no
        // stored default, any non-empty edited value is a change. Otherwise object.Equals decides,
        // and it also compares types, so a boxed int 0 and the string '0' count as different.
        if
        (
            spalten_default_oj == null
        )
        {
          if
          (
              string.IsNullOrEmpty
              (
                  Convert.ToString(
                      l_fb_spalte_basis.p_DefaultValue
                  )
              ) == false
          )
          {
            default_geaendert = true;
          }
        }
        else
        {
          if
          (
              spalten_default_oj.Equals(
                  l_fb_spalte_basis.p_DefaultValue
              ) == false
          )
          {
            default_geaendert = true;
          }
        }


        default_wert = null;
        // default_wert becomes the SQL literal used by SET DEFAULT. The edited value is first put
        // into display form by the same cls_texte helper used for the database value.
        default_wert = l_fb_spalte_basis.p_DefaultValue;
        default_wert =
          cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(
              default_wert
          );

        if
        (
            default_wert != null
        )
        {
          if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(
                      l_fb_spalte_basis.p_FbDbType
              ) == true
          )
          {
            // Character, date/time and Text types are wrapped in single quotes with inner quotes
            // doubled. For example, the text it's becomes 'it''s', and an empty text becomes ''.
            default_wert = "'" + Convert.ToString(default_wert).Replace("'", "''") + "'";
          }

          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(
                      l_fb_spalte_basis.p_FbDbType
              )
          )
          {
            default_wert = "'" + Convert.ToString(default_wert).Replace("'", "''") + "'";
          }

          else if
          (
              l_fb_spalte_basis.p_FbDbType == FbDbType.Text
          )
          {
            default_wert = "'" + Convert.ToString(default_wert).Replace("'", "''") + "'";
          }

          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(
                      l_fb_spalte_basis.p_FbDbType
              )
          )
          {
            // For Boolean only a warning is shown; the value itself is kept and can still be used
            // by SET DEFAULT below.
            cls_msgbox.p_f_frm_msgbox_warnung_ok
              (
                "Datentyp 'Boolean' ist noch nicht vollständig integriert."
                  , true
                  , null
              );
          }

          else if
          (
              string.IsNullOrEmpty(
                  Convert.ToString(default_wert)
              ) == true
          )
          {
            // For every other type, such as numbers, an empty text becomes null, which later
            // selects DROP DEFAULT; a non-empty value is used unquoted.
            default_wert = null;
          }
        }


        // A type change is judged against l_fb_spalte_bck. When set, fbdbtype_neu always holds the
        // edited type, which is also what the size and precision checks store.
        if
        (
            fbdbtype_bck !=
                l_fb_spalte_basis.p_FbDbType
        )
        {
          datentyp_geaendert = true;
          fbdbtype_neu =
                l_fb_spalte_basis.p_FbDbType;
        }

        // allow_dbnull_neu carries the target state and is only meaningful while
        // allow_dbnull_geaendert is true.
        if
        (
            sb_bck_AllowDBNull !=
                l_fb_spalte_basis.p_AllowDBNull
        )
        {
          allow_dbnull_geaendert = true;
          allow_dbnull_neu = l_fb_spalte_basis.p_AllowDBNull;
        }


        // Segment size and character set are compared only when the type is unchanged, and the
        // blob kind is judged by the previous type. Binary checks the segment size; Text checks
        // the segment size and the character set.
        if
            (
                datentyp_geaendert == false
            )
        {
          if
                (
                    fbdbtype_bck ==
                        FbDbType.Binary
                )
          {
            sb_bck_segment_size = 0;

            sb_bck_segment_size =
                  l_fb_spalte_basis.p_BlobSegmentSize;

            if
                (
                      sb_segment_size !=
                          sb_bck_segment_size
                )
            {
              segmentgroesse_geaendert = true;
            }
          }

          if
          (
              fbdbtype_bck ==
                  FbDbType.Text
          )
          {
            sb_bck_segment_size = 0;

            sb_bck_segment_size =
                l_fb_spalte_basis.p_BlobSegmentSize;

            if
                (
                    sb_segment_size !=
                        sb_bck_segment_size
                )
            {
              segmentgroesse_geaendert = true;
            }


            blob_set = 0;
            blob_set =
                l_fb_spalte_basis.p_BlobCharacterSet;

            blob_set_str = string.Empty;
            blob_set_str =
                l_fb_spalte_basis.p_BlobCharacterSet_string;

            // The character set is compared both as FbCharset and as its string form, and either
            // one differing is enough. For example, equal enum values but 'WIN1252' against 'UTF8'
            // in the strings still count as a change.
            if
                (
                    blob_set_bck !=
                        blob_set
                )
            {
              blob_set_geaendert = true;
            }

            if
                (
                    blob_set_bck_str !=
                        blob_set_str
                )
            {
              blob_set_geaendert = true;
            }
          }
        }
      }
      f_err_c = 0;


      if
        (
            cls_statics.p_eigenschaften.p_stop == true
        )
      {
        f_err_max = 0;
      }

      for (
            f_err_c = 1;
            f_err_c <= f_err_max;
            ++f_err_c
          )
      {
        // sql_hinweis collects one line per applied change and becomes the text of the closing
        // information box. An edit with no detected change therefore ends with an empty message.
        sql_hinweis = null;
        sql_hinweis = new StringBuilder();

        /*
         *»AlterColumn«
         * *DataTypeName« und/oder
         * Size
         * */
        if
        (
            datentyp_geaendert == true
        )
        {
          spalten_datentyp__platzhalter = string.Empty;

          // The length suffix depends on the category of the new type. Character types get (size)
          // from the edited column and exact numerics get (precision, scale); integer, float,
          // date/time and any other type get none. Example: VarChar with size 80 gives '(80)', and
          // Decimal with 10 and 3 gives '(10, 3)'.
          if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(
                  fbdbtype_neu
              )
          )
          {
            spalten_datentyp__platzhalter =
                "(" + sb_bck_ColumnSize + ")";
          }
          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_integer.Contains(
                  fbdbtype_neu
              )
          )
          {
            // ohne Größenangabe
          }
          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(
                  fbdbtype_neu
              )
          )
          {
            spalten_datentyp__platzhalter =
                "(" + sb_bck_NumericPrecision + ", " + sb_bck_NumericScale + ")";
          }
          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(
                  fbdbtype_neu
              )
          )
          {
            // ohne Größenangabe
          }
          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(
                  fbdbtype_neu
              )
          )
          {
            // ohne Größenangabe
          }
          else if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(
                  fbdbtype_neu
              )
          )
          {
            // For Boolean only a warning is shown; the statement is still built, without a suffix.
            cls_msgbox.p_f_frm_msgbox_warnung_ok
              (
                "Datentyp 'Boolean' ist noch nicht vollständig integriert."
                  , true
                  , null
              );
          }


          sql_string___string = string.Empty;
          // The type is written from the FbDbType value followed by the suffix. For table KUNDE
          // and column NAME the result has the form ALTER TABLE "KUNDE" ALTER COLUMN "NAME" TYPE
          // <type>(80);
          sql_string___string =
            cls_texte.p_f_format(new object[]
            {
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" TYPE {2}{3};"
                , fb_tabelle_name
                , fb_spalte_name
                , fbdbtype_neu
                , spalten_datentyp__platzhalter
            });

          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }

          aufruf_ok = false;
          // Each statement runs through cls_fb_db_schreiben.p_f_sql_string_ausfuehren with both
          // display flags false. A false result stops the run, and statements already executed
          // before it stay in effect.
          aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(
                              l_fb_datenbank
                              , sql_string___string
                              , false // c_verbindung_db_ok_text_anzeigen
                              , false // c_db_verbindung_geschlossen
              );

          ++back_pos;

          if
          (
              aufruf_ok == false
          )
          {
            cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }

          sql_hinweis.Append(
              string.Format("'{0}' {1}"
                      , "FbDbType"
                      , "erfogreich geändert."));

          sql_hinweis.Append(System.Environment.NewLine);
        }
        else if
        (
            spaltengroesse_geaendert == true &&
            datentyp_geaendert == false
        )
        {
          // A size change is applied only without a type change, because the type statement above
          // already carries the new size. It keeps the previous type and writes the edited size,
          // e.g. TYPE <type> (80).
          sql_alter = null;
          sql_alter = new StringBuilder();
          sql_alter.Append(
            cls_texte.p_f_format(new object[]
            {
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\""
                , fb_tabelle_name
                , fb_spalte_name
            })
          );
          sql_alter.Append(
            cls_texte.p_f_format(new object[]
            {
                " TYPE {0} ({1});"
                , fbdbtype_bck
                , sb_bck_ColumnSize
            })
          );


          sql_string___string = string.Empty;
          sql_string___string = sql_alter.ToString();

          aufruf_ok = false;
          aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(
                          l_fb_datenbank
                          , sql_string___string
                          , false // c_verbindung_db_ok_text_anzeigen
                          , false // c_db_verbindung_geschlossen
          );

          ++back_pos;

          if
          (
              aufruf_ok == false
          )
          {
            cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }

          sql_hinweis.Append(
              string.Format("'{0}' {1}",
                  "ColumnSize", "erfogreich geändert."));

          sql_hinweis.Append(System.Environment.NewLine);
        }


        if
        (
            precision_scale_geaendert == true &&
            datentyp_geaendert == false
        )
        {
          // Precision and scale are altered only for exact numeric types as read from the database
          // (sb), and again only without a type change. This step is independent of the size step,
          // so both can run in one call.
          if
          (
              cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(
                          sb.p_FbDbType
              )
          )
          {
            sql_alter = null;
            sql_alter = new StringBuilder();
            sql_alter.Append(
              cls_texte.p_f_format(new object[]
              {
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\""
                , l_fb_tabelle_basis.p_name
                , fb_spalte_name
              })
            );
            // The statement keeps the previous type and writes the edited precision and scale,
            // e.g. TYPE <type> (10, 2).
            sql_alter.Append(
              cls_texte.p_f_format(new object[]
              {
                " TYPE {0} ({1}, {2});"
                , fbdbtype_bck
                , sb_bck_NumericPrecision
                , sb_bck_NumericScale
              })
            );


            sql_string___string = string.Empty;
            sql_string___string = sql_alter.ToString();

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                              (
                                  l_fb_datenbank
                                  , sql_string___string
                                  , false // c_verbindung_db_ok_text_anzeigen
                                  , false // c_db_verbindung_geschlossen
                              );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            sql_text = string.Empty;
            sql_text += "NumericPrecision";
            sql_text += "/";
            sql_text += "NumericScale";
            sql_hinweis.Append(
                string.Format(
                    "'{0}' {1}"
                    , sql_text
                    , "erfogreich geändert."));

            sql_hinweis.Append(System.Environment.NewLine);
          }
        }


        /*
         *»DefaultValue«
         * */
        if
        (
            default_geaendert == true
        )
        {
          // A non-null literal sets the default, while a null one drops it; null comes from a null
          // edited value or, for non-character types, an empty one.
          if
          (
              default_wert != null
          )
          {
            sql_string___string = string.Empty;
            sql_string___string =
              cls_texte.p_f_format(new object[]
              {
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT {2};"
                , fb_tabelle_name
                , fb_spalte_name
                , default_wert
              });

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok =
                cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                      (
                          l_fb_datenbank
                          , sql_string___string
                          , false // c_verbindung_db_ok_text_anzeigen
                          , false // c_db_verbindung_geschlossen
                      );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }
          }

          if
          (
              default_wert == null
          )
          {
            sql_string___string = string.Empty;
            sql_string___string =
              cls_texte.p_f_format(new object[]
              {
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP DEFAULT;"
                , fb_tabelle_name
                , fb_spalte_name
              });

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                          (
                              l_fb_datenbank
                              , sql_string___string
                              , false // c_verbindung_db_ok_text_anzeigen
                              , false // c_db_verbindung_geschlossen
                          );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }
          }


          // DataTable.Reset removes all rows, columns and constraints of p_dt_fb_daten, so none of
          // the table data loaded before the default change is kept.
          l_fb_tabelle_basis.p_dt_fb_daten.Reset();


          sql_hinweis.Append(
              string.Format("'{0}' {1}",
                "DefaultValue", "erfogreich geändert."));

          sql_hinweis.Append(System.Environment.NewLine);
        }


        if
        (
            allow_dbnull_geaendert == true
        )
        {
          // Making a column NOT NULL depends on the database's ODS version. Up to 11.2
          // RDB$NULL_FLAG is set to 1 directly in RDB$RELATION_FIELDS; above it ALTER COLUMN ...
          // SET NOT NULL is used. Example: ODS 11.1 takes the UPDATE, and ODS 12.0 takes the
          // ALTER.
          if
          (
              allow_dbnull_neu == false
          )
          {
            /*
             * ODS 11.2
             * */
            if
            (
                l_fb_datenbank.p_fb_ods_version <= 11.2M
            )
            {
              sql_string___string = string.Empty;
              // The format arguments are table then column, matching {0} for RDB$RELATION_NAME and
              // {1} for RDB$FIELD_NAME even though {1} appears first in the text.
              sql_string___string =
                cls_texte.p_f_format(new object[]
                {
                  "UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = 1 WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';"
                      , fb_tabelle_name
                      , fb_spalte_name
                });
            }
            else
            {
              sql_string___string = string.Empty;
              sql_string___string =
                cls_texte.p_f_format(new object[]
                {
                  "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET NOT NULL;"
                      , fb_tabelle_name
                      , fb_spalte_name
                });
            }


            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                              (
                                  l_fb_datenbank
                                  , sql_string___string
                                  , false // c_verbindung_db_ok_text_anzeigen
                                  , false // c_db_verbindung_geschlossen
                              );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }


            // As with the default, p_dt_fb_daten is reset so that no data loaded before the change
            // is kept.
            l_fb_tabelle_basis.p_dt_fb_daten.Reset();


            sql_hinweis.Append(
                string.Format(
                  "'{0}' {1}",
                  "AllowDBNull", "erfogreich geändert.")
                );

            sql_hinweis.Append(System.Environment.NewLine);
          }

          // Making a column nullable clears the flag the same way: RDB$NULL_FLAG is set to NULL,
          // or DROP NOT NULL is used, depending on the ODS version. The matching NOT NULL
          // constraints are then dropped as well.
          if
          (
              allow_dbnull_neu == true
          )
          {
            /*
             * ODS 11.2
             * */
            if
              (
                  l_fb_datenbank.p_fb_ods_version <= 11.2M
              )
            {
              sql_string___string = string.Empty;
              sql_string___string =
                cls_texte.p_f_format(new object[]
                {
                  "UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = NULL WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';"
                      , fb_tabelle_name
                      , fb_spalte_name
                });
            }
            else
            {
              sql_string___string = string.Empty;
              sql_string___string =
                cls_texte.p_f_format(new object[]
                {
                  "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP NOT NULL;"
                      , fb_tabelle_name
                      , fb_spalte_name
                });
            }


            if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                                (
                                    l_fb_datenbank
                                    , sql_string___string
                                    , false // c_verbindung_db_ok_text_anzeigen
                                    , false // c_db_verbindung_geschlossen
                                );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            sql_string___string = string.Empty;
            // All NOT NULL constraints of the table are read from RDB$RELATION_CONSTRAINTS. Every
            // row of RDB$CHECK_CONSTRAINTS is read as well, so that constraints can be tied to a
            // column below.
            sql_string___string =
              cls_texte.p_f_format(new object[]
              {
                "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'NOT NULL' AND \"RDB$RELATION_NAME\" = '{0}';"
                    , fb_tabelle_name
              });

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            tabelle_spalten_datatable = null;
            tabelle_spalten_datatable =
                cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table
                      (
                          l_fb_datenbank
                        , null
                        , sql_string___string
                        , null
                      );

            ++back_pos;

            if
              (
                  tabelle_spalten_datatable == null
              )
            {
              cls_statics.p_eigenschaften.p_stop =
                  cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            i_rows_count = 0;
            i_rows_count = tabelle_spalten_datatable.Rows.Count;


            /*
             * Die NOT NULL - Constraints der Spalte aus der Datenbank entfernen.
             * */
            sql_string___string = string.Empty;
            sql_string___string = "SELECT * FROM \"RDB$CHECK_CONSTRAINTS\";";

            if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
            {
              break;
            }

            check_constraints_datatable = null;
            check_constraints_datatable =
                cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table
                      (
                          l_fb_datenbank
                          , null
                          , sql_string___string
                          , null
                      );

            ++back_pos;

            if
            (
                check_constraints_datatable == null
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                  cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            i_rows_count = 0;
            i_rows_count = check_constraints_datatable.Rows.Count;


            i_rows_count_bck = 0;
            i_rows_count_bck = check_constraints_datatable.Rows.Count;

            index_1_long = 0;
            // A constraint is dropped when its name from RDB$CHECK_CONSTRAINTS also appears among
            // this table's NOT NULL constraints and its RDB$TRIGGER_NAME equals the column name;
            // both system values are trimmed because they are padded CHAR values. Example:
            // constraint INTEG_12 with trigger name NAME, for column NAME, leads to ALTER TABLE
            // "KUNDE" DROP CONSTRAINT "INTEG_12".
            for (
                  index_1_long = 0;
                  index_1_long < i_rows_count_bck;
                  ++index_1_long
                )
            {
              check_constraint_dr = null;
              check_constraint_dr = check_constraints_datatable.Rows[index_1_long];

              spalte_name = string.Empty;
              spalte_name = Convert.ToString(check_constraint_dr["RDB$CONSTRAINT_NAME"]);
              spalte_name = spalte_name.Trim();

              rel_name__platzhalter = null;
              rel_name__platzhalter = Convert.ToString(check_constraint_dr["RDB$TRIGGER_NAME"]);
              rel_name__platzhalter = rel_name__platzhalter.Trim();


              back___long = 0;
              back___long = tabelle_spalten_datatable.Rows.Count;

              index_2_long = 0;
              for (
                    index_2_long = 0;
                    index_2_long < back___long;
                    ++index_2_long
                  )
              {
                tabelle_spalten_datarow = null;
                tabelle_spalten_datarow =
                    tabelle_spalten_datatable.Rows[index_2_long];


                spalten_name_tabelle = string.Empty;
                spalten_name_tabelle =
                    Convert.ToString(tabelle_spalten_datarow["RDB$CONSTRAINT_NAME"]);
                spalten_name_tabelle = spalten_name_tabelle.Trim();
                if
                (
                    spalten_name_tabelle != spalte_name
                )
                {
                  continue;
                }

                // The column name itself is not trimmed, so it has to match the trimmed trigger
                // name exactly.
                if
                (
                    fb_spalte_name != rel_name__platzhalter
                )
                {
                  continue;
                }

                sql_string___string = string.Empty;
                sql_string___string =
                  cls_texte.p_f_format(new object[]
                  {
                    "ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";"
                        , fb_tabelle_name
                        , spalte_name
                  });

                if
                (
                    cls_statics.p_eigenschaften.p_stop == true
                )
                {
                  break;
                }

                aufruf_ok = false;
                aufruf_ok =
                    cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                            (
                                l_fb_datenbank
                                , sql_string___string
                                , false // c_verbindung_db_ok_text_anzeigen
                                , false // c_db_verbindung_geschlossen
                            );

                ++back_pos;

                if
                (
                    aufruf_ok == false
                )
                {
                  cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, back_pos.ToString());
                }
                if
                  (
                      cls_statics.p_eigenschaften.p_stop == true
                  )
                {
                  // A failed drop breaks the inner loop. The stop tests after each loop carry the
                  // exit out to the main block, so no further constraint is dropped and no success
                  // line is added.
                  break;
                }
              }
              index_2_long = 0;

              if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
              {
                break;
              }
            }
            index_1_long = 0;

            if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
            {
              break;
            }


            sql_hinweis.Append(
                string.Format(
                  "'{0}' {1}",
                  "AllowDBNull", "erfogreich geändert.")
                );

            sql_hinweis.Append(System.Environment.NewLine);
          }
        }


        if
        (
              segmentgroesse_geaendert == true
        )
        {
          /*
           * BlobSegmentSize
           * */
          /*
           * RDB$SEGMENT_LENGTH smallint
           * Maximum length of a blob segment.
           * */

          feld_name_oj = null;
          // The segment length is stored in RDB$FIELDS, and the row there is addressed by the name
          // p_f_fb_rdb_spalten_nummer_zu_tabelle_und_spalte_name returns for this column. If it
          // returns null, the block ends with false but without the stop flag and without a
          // message.
          feld_name_oj =
              cls_fb_db_lesen.p_f_fb_rdb_spalten_nummer_zu_tabelle_und_spalte_name(
                        l_fb_tabelle_basis
                        , fb_spalte_name
              );

          if
          (
              feld_name_oj == null
          )
          {
            break;
          }

          sql_alter = null;
          sql_alter = new StringBuilder();
          // The new length is sb_bck_segment_size, the value from l_fb_spalte_basis; for example,
          // 2048 there replaces a previous 80.
          sql_alter.Append(
              cls_texte.p_f_format(new object[]
              {
                "UPDATE \"RDB$FIELDS\" SET \"RDB$SEGMENT_LENGTH\" = {0} WHERE \"RDB$FIELD_NAME\" = '{1}';"
                    , sb_bck_segment_size
                    , feld_name_oj
              })
          );

          sql_string___string = string.Empty;
          sql_string___string = sql_alter.ToString();

          aufruf_ok = false;
          aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                            (
                                l_fb_datenbank
                                , sql_string___string
                                , false // c_verbindung_db_ok_text_anzeigen
                                , false // c_db_verbindung_geschlossen
                            );

          ++back_pos;

          if
          (
              aufruf_ok == false
          )
          {
            cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }


          sql_hinweis.Append(
              string.Format(
                "'{0}' {1}",
                "BlobSegmentSize", "erfogreich geändert.")
              );

          sql_hinweis.Append(System.Environment.NewLine);
        }


        /*
         * BlobCharacterSet:
         * Hilfsspalte anlegen, Werte kopieren, alte Spalte löschen,
         * Hilfsspalte umbenennen und an die alte Position setzen.
         * */
        if
        (
          blob_set_geaendert == true
        )
        {
          // A new blob character set is applied by rebuilding the column. A copy of the edited
          // column is created under a temporary name, the data is copied over, the old column is
          // dropped, and the copy takes the old name and position. Dropping before the UPDATE
          // would lose the data, and renaming before the drop would clash with the name still in
          // use.
          try
          {
            ++try_code__long;

            try_erfolgreich_gelaufen = false;

            fb_spalte_name = string.Empty;
            fb_spalte_name = l_fb_spalte_basis.p_ColumnName;


            clmn_name_tmp_new = string.Empty;
            // The temporary name is 'SP_' followed by the text from cls_texte.p_f_datum_string. If
            // the table already has a column of that name, the rebuild is skipped and the method
            // returns false without raising the stop flag.
            clmn_name_tmp_new = "SP" + "_" + cls_texte.p_f_datum_string();


            sql_string___string = string.Empty;
            sql_string___string =
              string.Format(
                "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';"
                    , fb_tabelle_name
                    , clmn_name_tmp_new);

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            res_oj = null;
            res_oj = cls_fb_db_lesen.p_f_fb_wert_auslesen(
                l_fb_datenbank
                , null
                , sql_string___string
            );

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            if
            (
                res_oj != null
            )
            {
              break;
            }


            kopiert = null;
            // The copy is made from l_fb_spalte_basis cast to cls_fb_spalte, so it carries the
            // edited type, segment size and character set. The cast throws when the object is not
            // a cls_fb_spalte, and the catch turns that into a stop.
            kopiert =
                cls_fb_spalte_kopieren.p_f_fb_spalte_kopieren(
                    (cls_fb_spalte)l_fb_spalte_basis
                );

            if
            (
                kopiert == null
            )
            {
              break;
            }

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            kopiert.p_ColumnName = clmn_name_tmp_new;

            aufruf_ok = false;
            // The copy, now carrying the temporary name, is created as a new column by
            // cls_code_fb_spalten_anlegen; a false result stops before any data is moved.
            aufruf_ok =
                cls_code_fb_spalten_anlegen.p_f_fb_spalte_anlegen_ausfuehren_sql(
                    l_fb_tabelle_basis
                    , kopiert
                );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }


            sql_string___string = string.Empty;
            // The UPDATE has no WHERE clause, so it copies the value of every row from the old
            // column into the temporary one, and the target character set applies on the way.
            sql_string___string =
              string.Format(
                "UPDATE \"{0}\" SET \"{2}\" = \"{1}\";"
                    , fb_tabelle_name
                    , fb_spalte_name
                    , clmn_name_tmp_new);

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                                (
                                    l_fb_datenbank
                                    , sql_string___string
                                    , false // c_verbindung_db_ok_text_anzeigen
                                    , false // c_db_verbindung_geschlossen
                                );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }


            sql_string___string = string.Empty;
            sql_string___string =
              string.Format(
                "ALTER TABLE \"{0}\" DROP \"{1}\";"
                    , fb_tabelle_name
                    , fb_spalte_name);

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                                (
                                    l_fb_datenbank
                                    , sql_string___string
                                    , false // c_verbindung_db_ok_text_anzeigen
                                    , false // c_db_verbindung_geschlossen
                                );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }


            sql_string___string = string.Empty;
            // Once the old column is gone, the temporary column is renamed to the original name.
            sql_string___string =
              string.Format(
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" TO \"{2}\";"
                    , fb_tabelle_name
                    , clmn_name_tmp_new
                    , fb_spalte_name);

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                                (
                                    l_fb_datenbank
                                    , sql_string___string
                                    , false // c_verbindung_db_ok_text_anzeigen
                                    , false // c_db_verbindung_geschlossen
                                );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }


            sql_string___string = string.Empty;
            // POSITION counts from 1 while ColumnOrdinal counts from 0, hence the +1: a column
            // that sat at ordinal 2 is moved back to position 3.
            sql_string___string =
              string.Format(
                "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" POSITION {2};"
                    , fb_tabelle_name
                    , fb_spalte_name
                    , l_fb_spalte_basis.p_ColumnOrdinal + 1);

            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            aufruf_ok = false;
            aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                                (
                                    l_fb_datenbank
                                    , sql_string___string
                                    , false // c_verbindung_db_ok_text_anzeigen
                                    , false // c_db_verbindung_geschlossen
                                );

            ++back_pos;

            if
            (
                aufruf_ok == false
            )
            {
              cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
            }
            if
              (
                  cls_statics.p_eigenschaften.p_stop == true
              )
            {
              break;
            }

            try_erfolgreich_gelaufen = true;
          }
          catch (Exception ex_local)
          {
            cls_try.p_f_err(ex_local, true, true, false, try_code__long.ToString());
          }
          // Any exception in the rebuild is reported by the catch. The success flag left false
          // then raises the stop flag here, and the table refresh below is skipped.
          ++back_pos;

          if
          (
              try_erfolgreich_gelaufen == false
          )
          {
            cls_statics.p_eigenschaften.p_stop =
                cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }

          aufruf_ok = false;
          // After the rebuild the table object is refreshed through
          // cls_code.p_f_fb_tabelle_aktualisieren before the success line is added.
          aufruf_ok = cls_code.p_f_fb_tabelle_aktualisieren(
              l_fb_tabelle_basis
          );

          ++back_pos;

          if
          (
              aufruf_ok == false
          )
          {
            cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
          }
          if
            (
                cls_statics.p_eigenschaften.p_stop == true
            )
          {
            break;
          }


          sql_hinweis.Append(
              string.Format(
                "'{0}' {1}"
                , "BlobCharacterSet"
                , "erfogreich geändert."
              )
          );

          sql_hinweis.Append(System.Environment.NewLine);
        }


        aufruf_ok = false;
        // Every successful run ends with a forced reread, so p_dt_fb_spalten reflects the altered
        // column. Because false is passed, p_liste_fb_spalten is cleared by this call and not
        // rebuilt.
        aufruf_ok =
          p_f_tabelle_fb_spalten_aktualisieren_v2(
              l_fb_tabelle_basis
              , true
              , false
          );

        ++back_pos;

        if
        (
            aufruf_ok == false
        )
        {
          cls_statics.p_eigenschaften.p_stop =
              cls_stop.p_f_err(true, true, false, back_pos.ToString());
        }
        if
          (
              cls_statics.p_eigenschaften.p_stop == true
          )
        {
          break;
        }

        message_text = string.Empty;
        message_text =
          sql_hinweis.ToString();

        // The information box shows the collected lines, one per applied change; only after it is
        // shown is true returned.
        cls_msgbox.p_f_frm_msgbox_information_ok(
            message_text,
            true,
            null,
            false
        );

        rueckgabe = true;
      }
      f_err_c = 0;


      // The datatables read during the run are released after the blocks on success and on failure
      // alike.
      tabelle_spalten_datatable = cls_dispose.p_f_dispose_cls_datatable(
          tabelle_spalten_datatable);
      default_werte_datatable = cls_dispose.p_f_dispose_cls_datatable(
          default_werte_datatable);
      tabelle_spalten_datatable_null = cls_dispose.p_f_dispose_cls_datatable
          (
              tabelle_spalten_datatable_null
          );
      check_constraints_datatable = cls_dispose.p_f_dispose_cls_datatable(
          check_constraints_datatable);


      sb = null;
      kopiert = null;
      datarows_array = null;
      tabelle_spalten_datatable = null;
      default_werte_datatable = null;
      tabelle_spalten_datatable_null = null;
      check_constraints_datatable = null;
      fb_schema_dr = null;
      check_constraint_dr = null;
      tabelle_spalten_datarow = null;
      sql_alter = null;
      sql_hinweis = null;


      default_wert = null;
      spalten_default_oj = null;
      feld_name_oj = null;
      res_oj = null;


      return rueckgabe;
    }
    // internal static bool p_f_fb_spalte_aendern_ausfuehren_v2

    internal static cls_fb_spalte
      p_f_fb_spalte_standard_belegung(
          FbDbType
            l_FbDbType
      )
    {
      // Returns a new cls_fb_spalte preset for the given FbDbType. Its name is the type's name,
      // its ordinal is 0, it is nullable, and size, precision, scale, .NET data type, info text
      // and default are chosen per type. A type without a branch returns the object with only its
      // constructor values. The type codes are written as given and are not derived here.
      cls_startwerte.p_v_default();


      cls_fb_spalte
        kopiert = null;

      string
        l_string_local = null;


      kopiert = null;
      // Each call creates a new object, so callers can change the result without affecting later
      // calls.
      kopiert = new cls_fb_spalte();

      /*
       * Default.
       * */
      if
      (
          l_FbDbType == FbDbType.BigInt
      )
      {
        /*
         * 8 Bytes
         * -2^63 bis 2^63-1
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.BigInt);
        // The name starts as the type name, e.g. 'BigInt' for FbDbType.BigInt, and the size 8
        // matches the 64-bit range in the info text.
        kopiert.p_FbDbType = FbDbType.BigInt;
        kopiert.p_FbDbTypeCode = 16;
        kopiert.p_info =
          "64Bit" + Environment.NewLine +
          "Wertbereich: +- 2^63";
        kopiert.p_Provider = (int)FbDbType.BigInt;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 8;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(System.Int64);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true; // na_erlaubt
      }

      else if
      (
          l_FbDbType == FbDbType.Binary
      )
      {
        /*
         * Wertbereich:
         * 1 - 32.767 Bytes / Zeichen
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Binary);
        // The two blob types get the same type code and differ only in the sub-type code: 0 for
        // Binary, 1 for Text. Both start with segment size 2048; Binary gets FbCharset.Default and
        // an empty charset string.
        kopiert.p_FbDbType = FbDbType.Binary;
        kopiert.p_FbDbTypeCode = 261;
        kopiert.p_FbDbSubTypeCode = 0;
        kopiert.p_info =
          "Wertbereich (Segment Size): " + "1-32762";
        kopiert.p_Provider = (int)FbDbType.Binary;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(System.Byte[]);
        kopiert.p_IsLong = true;
        kopiert.p_BlobSubtypeBinary = null;
        kopiert.p_BlobSubtypeText = string.Empty;
        kopiert.p_BlobSegmentSize = 2048;
        kopiert.p_BlobCharacterSet = FbCharset.Default;
        kopiert.p_BlobCharacterSet_string = string.Empty;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true; // na_erlaubt
      }

      else if
      (
          l_FbDbType == FbDbType.Text
      )
      {
        /*
         * Wertbereich:
         * 1 - 32.767 Bytes / Zeichen
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Text);
        kopiert.p_FbDbType = FbDbType.Text;
        kopiert.p_FbDbTypeCode = 261;
        kopiert.p_FbDbSubTypeCode = 1;
        kopiert.p_info =
          "Wertbereich (Segment Size): " + "1-32762";
        kopiert.p_Provider = (int)FbDbType.Text;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(string);
        kopiert.p_IsLong = true;
        kopiert.p_BlobSubtypeBinary = null;
        kopiert.p_BlobSubtypeText = string.Empty;
        kopiert.p_BlobSegmentSize = 2048;
        // Text gets Windows1252 together with the matching string 'WIN1252', so the enum and
        // string forms that the change logic compares agree from the start.
        kopiert.p_BlobCharacterSet = FbCharset.Windows1252;
        kopiert.p_BlobCharacterSet_string = "WIN1252";
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true; // na_erlaubt
      }

      else if
      (
          l_FbDbType == FbDbType.Boolean
      )
      {
        // Boolean takes its name from a literal rather than Enum.GetName, and its default is the
        // number 0 even though p_DataType is bool.
        kopiert.p_FbDbType_s = "Boolean";
        kopiert.p_FbDbType = FbDbType.Boolean;
        kopiert.p_FbDbTypeCode = 23;
        kopiert.p_FbDbSubTypeCode = 0;
        kopiert.p_info = string.Empty;
        kopiert.p_Provider = (int)FbDbType.Boolean;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 1;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(bool);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Char
      )
      {
        /*
         * Wertbereich (Size):
         * 1 bis 32.767 Bytes / Zeichen
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Char);
        kopiert.p_FbDbType = FbDbType.Char;
        kopiert.p_FbDbTypeCode = 14;
        kopiert.p_info =
          "Wertbereich (Size): 1 bis 32.767 Bytes/Zeichen" +
          Environment.NewLine +
          "Wertbereich (Size): " + "1-32762";
        kopiert.p_Provider = (int)FbDbType.Char;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        // Char and VarChar both start with size 50 and a null default, so the SET DEFAULT logic
        // leaves them without a default unless one is entered.
        kopiert.p_ColumnSize = 50;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(string);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true; // na_erlaubt
      }

      else if
      (
          l_FbDbType == FbDbType.Date
      )
      {
        /*
         * 01.01.0001 bis 31.12.9999
         * 
         * Anzahl der Bytes: 4
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Date);
        kopiert.p_FbDbType = FbDbType.Date;
        kopiert.p_FbDbTypeCode = 12;
        kopiert.p_info =
          "32Bit" + Environment.NewLine +
          "01.01.0001 bis 31.12.9999";
        kopiert.p_Provider = (int)FbDbType.Date;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 4;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(System.DateTime);
        kopiert.p_IsLong = false;
        // Date and time defaults are strings in day.month.year form, not DateTime values:
        // '01.01.1900' here, '00:00:00' for Time and '01.01.1900 00:00:00' for TimeStamp. The
        // change logic wraps such strings in single quotes before SET DEFAULT.
        kopiert.p_DefaultValue = "01.01.1900";
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Decimal
      )
      {
        /*
         * DECIMAL(15,4) - 15 Gesamtanzahl der Stellen, 4 Stellen hinter dem Komma
         * 
         * precision 1 – 18, scale 1 – 18
         * 
         * 16- bits (2 bytes)
         * 32- bits (4 bytes)
         * 64-bits (8 bytes) 
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Decimal);
        // Decimal and Numeric share precision 8 and scale 2 and differ only in the sub-type code,
        // 2 for Decimal and 1 for Numeric.
        kopiert.p_FbDbType = FbDbType.Decimal;
        kopiert.p_FbDbTypeCode = 8;
        kopiert.p_FbDbSubTypeCode = 2;
        kopiert.p_info =
          "16, 32 oder 64 Bit" + Environment.NewLine +
          "Precision 1-18, Scale 1-18";
        kopiert.p_Provider = (int)FbDbType.Decimal;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 8;
        kopiert.p_NumericScale = 2;
        kopiert.p_DataType = typeof(decimal);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Double
      )
      {
        // The info text for Double is built line by line: width, value range and the number of
        // usable digits.
        l_string_local = string.Empty;
        l_string_local += "64Bit";
        l_string_local += Environment.NewLine;
        l_string_local +=
                "Wertbereich: 2,225 * 10^-308 bis 1,797 * 10^308";
        l_string_local += Environment.NewLine;
        l_string_local += "Max. 15 Stellen verwenden";

        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Double);
        kopiert.p_FbDbType = FbDbType.Double;
        kopiert.p_FbDbTypeCode = 27;
        kopiert.p_info = l_string_local;
        kopiert.p_Provider = (int)FbDbType.Double;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 8;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(Double);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Float
      )
      {
        l_string_local = string.Empty;
        l_string_local += "32Bit";
        l_string_local += Environment.NewLine;
        l_string_local +=
                  "Wertbereich: 1,175 * 10^-38 bis 3,402 * 10^38";
        l_string_local += Environment.NewLine;
        l_string_local += "Max. 6 Stellen verwenden";

        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Float);
        kopiert.p_FbDbType = FbDbType.Float;
        kopiert.p_FbDbTypeCode = 10;
        kopiert.p_info = l_string_local;
        kopiert.p_Provider = (int)FbDbType.Float;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 4;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(float);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Integer
      )
      {
        /*
         * RDB$SQL_TYPE INTEGER
         * 4 Byte
         * -2147483648 - 2147483647
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Integer);
        kopiert.p_FbDbType = FbDbType.Integer;
        kopiert.p_FbDbTypeCode = 8;
        kopiert.p_FbDbSubTypeCode = 0;
        kopiert.p_info =
              "32Bit" + Environment.NewLine + "Wertbereich: +- 2.147.483.648";
        kopiert.p_Provider = (int)FbDbType.Integer;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 4;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(int);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Numeric
      )
      {
        /*
         * NUMERIC(15,4) - 15 Gesamtanzahl der Stellen, 4 Stellen hinter dem Komma
         * 
         * precision 1 – 18, scale 1 – 18
         * 
         * 16- bits (2 bytes)
         * 32- bits (4 bytes)
         * 64-bits (8 bytes) 
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Numeric);
        kopiert.p_FbDbType = FbDbType.Numeric;
        kopiert.p_FbDbTypeCode = 8;
        kopiert.p_FbDbSubTypeCode = 1;
        kopiert.p_info =
          "16, 32 oder 64 Bit" + Environment.NewLine +
          "Precision 1-18, Scale 1-18";
        kopiert.p_Provider = (int)FbDbType.Numeric;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 8;
        kopiert.p_NumericScale = 2;
        kopiert.p_DataType = typeof(decimal);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.SmallInt
      )
      {
        /*
         * -32.768 - 32.767
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.SmallInt);
        kopiert.p_FbDbType = FbDbType.SmallInt;
        kopiert.p_FbDbTypeCode = 7;
        kopiert.p_info =
              "16Bit" + Environment.NewLine + "Wertbereich: +- 32.768";
        kopiert.p_Provider = (int)FbDbType.SmallInt;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 2;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(Int16);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = 0;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.Time
      )
      {
        /*
         * 00:00:00 bis 23:59:59.9999
         * 
         * Anzahl der Bytes: 4
         * Genauigkeit: 1/10.000 Sekunde
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.Time);
        kopiert.p_FbDbType = FbDbType.Time;
        kopiert.p_FbDbTypeCode = 13;
        kopiert.p_info =
          "32Bit" + Environment.NewLine + "0:00 bis 23:59:59.9999";
        kopiert.p_Provider = (int)FbDbType.Time;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 4;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(System.TimeSpan);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = "00:00:00";
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.TimeStamp
      )
      {
        /*
         * 01.01.0001 00:00:00 bis 31.12.9999 23:59:59.9999
         * 
         * TIMESTAMP
         * Anzahl der Bytes: 8
         * Genauigkeit: 1/10.000 Sekunde
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.TimeStamp);
        kopiert.p_FbDbType = FbDbType.TimeStamp;
        kopiert.p_FbDbTypeCode = 35;
        kopiert.p_info =
          "64Bit" + Environment.NewLine +
          "01.01.0001 bis 31.12.9999";
        kopiert.p_Provider = (int)FbDbType.TimeStamp;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 8;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(System.DateTime);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = "01.01.1900 00:00:00";
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.VarChar
      )
      {
        /*
         * Wertbereich (Size):
         * 1 bis 32.767 Bytes / Zeichen
         * */
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType), FbDbType.VarChar);
        kopiert.p_FbDbType = FbDbType.VarChar;
        kopiert.p_FbDbTypeCode = 37;
        kopiert.p_info =
          "Wertbereich (Size): 1 bis 32.767 Bytes/Zeichen" +
          Environment.NewLine +
          "Wertbereich (Size): " + "1-32762";
        kopiert.p_Provider = (int)FbDbType.VarChar;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 50;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = typeof(string);
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true; // na_erlaubt
      }

      else if
      (
          l_FbDbType == FbDbType.TimeStampTZ
      )
      {
        // The four time-zone types get only name, type and provider. Type code and size stay 0,
        // p_DataType and the default stay null, and the info text is empty.
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType),
                  FbDbType.TimeStampTZ);
        kopiert.p_FbDbType = FbDbType.TimeStampTZ;
        kopiert.p_FbDbTypeCode = 0;
        kopiert.p_info = string.Empty;
        kopiert.p_Provider = (int)FbDbType.TimeStampTZ;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = null;
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.TimeStampTZEx
      )
      {
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType),
                  FbDbType.TimeStampTZEx);
        kopiert.p_FbDbType = FbDbType.TimeStampTZEx;
        kopiert.p_FbDbTypeCode = 0;
        kopiert.p_info = string.Empty;
        kopiert.p_Provider = (int)FbDbType.TimeStampTZEx;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = null;
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
        l_FbDbType == FbDbType.TimeTZ
      )
      {
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType),
                  FbDbType.TimeTZ);
        kopiert.p_FbDbType = FbDbType.TimeTZ;
        kopiert.p_FbDbTypeCode = 0;
        kopiert.p_info = string.Empty;
        kopiert.p_Provider = (int)FbDbType.TimeTZ;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = null;
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true;
      }

      else if
      (
          l_FbDbType == FbDbType.TimeTZEx
      )
      {
        kopiert.p_FbDbType_s = System.Enum.GetName(typeof(FbDbType),
                  FbDbType.TimeTZEx);
        kopiert.p_FbDbType = FbDbType.TimeTZEx;
        kopiert.p_FbDbTypeCode = 0;
        kopiert.p_info = string.Empty;
        kopiert.p_Provider = (int)FbDbType.TimeTZEx;
        kopiert.p_ColumnName =
          kopiert.p_FbDbType_s;
        kopiert.p_ColumnOrdinal = 0;
        kopiert.p_ColumnSize = 0;
        kopiert.p_NumericPrecision = 0;
        kopiert.p_NumericScale = 0;
        kopiert.p_DataType = null;
        kopiert.p_IsLong = false;
        kopiert.p_DefaultValue = null;
        kopiert.p_AllowDBNull = true;
      }


      return kopiert;
    }

    internal static cls_datatable
      p_f_allow_dbnull_spalten_einer_tabelle(
              cls_fb_tabelle_basis
                l_fb_tabelle_basis
      )
    {
      // Returns the columns of the table that may hold NULL: the RDB$FIELD_NAME values of
      // RDB$RELATION_FIELDS rows whose RDB$NULL_FLAG is NULL or not 1. This is the complement of
      // the NOT NULL query earlier in the class. Null comes back when the table object is null or
      // the read fails, and an empty result means no column of the table is nullable.
      cls_startwerte.p_v_default();

      cls_datatable
        rueckgabe = null;

      cls_datatable
        fb_ausgabe_datatable = null;

      string
        sql_string___string = null;

      int
        back_pos = 0;


      rueckgabe = null;


      back_pos++;

      if
      (
        l_fb_tabelle_basis == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
          cls_stop.p_f_err(
              true
            , true
            , false
            , back_pos.ToString()
          );
      }
      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return rueckgabe;
      }


      sql_string___string = string.Empty;
      // NULL and any value other than 1 both count as nullable. So a flag of NULL or 0 lists the
      // column, while a flag of 1 leaves it out.
      sql_string___string =
          cls_texte.p_f_format(new object[]
          {
            "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND (\"RDB$NULL_FLAG\" IS NULL OR \"RDB$NULL_FLAG\" <> 1);"
            , l_fb_tabelle_basis.p_name
          });

      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return rueckgabe;
      }


      fb_ausgabe_datatable = null;
      fb_ausgabe_datatable =
        cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table
            (
                l_fb_tabelle_basis.p_fb_datenbank
              , null
              , sql_string___string
              , null
            );

      back_pos++;

      if
      (
          fb_ausgabe_datatable == null
      )
      {
        cls_statics.p_eigenschaften.p_stop =
           cls_stop.p_f_err(true, true, false, back_pos.ToString());
      }
      if
      (
          cls_statics.p_eigenschaften.p_stop == true
      )
      {
        return rueckgabe;
      }


      rueckgabe = fb_ausgabe_datatable;

      fb_ausgabe_datatable =
        cls_dispose.p_f_dispose_cls_datatable(
            fb_ausgabe_datatable
        );
      fb_ausgabe_datatable = null;


      return rueckgabe;
    }

    #endregion interne Methoden
  }
}
