/*
 * Implements a Windows Forms editor in which SQL text is typed and run against the Firebird
 * database object handed over by p_f_initialisieren. That method must run before the form is
 * shown, because it creates the statement history and the child-window list. pr_v_modus_einstellen
 * folds three option checkboxes and the OK button's caption into one program-wide transaction
 * mode. The OK handler passes that mode to the shared execution routine and then uses it to choose
 * the result message and the next caption. User edits flow through p_sql_string, while the
 * find-and-replace methods edit the text box directly with TextChanged muted. Closing closes child
 * windows, saves the window values, unregisters the form and resets the mode to none.
 */
namespace ns_gartaria
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Management;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;
  using FirebirdSql.Data.FirebirdClient;
  #region direkteingabe
  public partial class frm_direkteingabe : Form
  {
    #region variablen + controls
    #region charisma
    /// <summary>
    /// Null or empty values clear the statement (an empty box runs nothing) and unchanged values are ignored. Each
    /// accepted value is appended to the history list, which p_f_initialisieren creates. Writing
    /// tb_sql_code.Text raises TextChanged, which assigns the same text back and stops at the
    /// equality check, so there is no loop.
    /// </summary>
    internal string p_sql_string { get { return pr_sql_string; } set { if (string.IsNullOrEmpty(value)) { pr_sql_string = value; return; } if (pr_sql_string == value) { return; } pr_liste_sql_string.Add(value); pr_sql_string = value; tb_sql_code.Text = value; p_meldung = string.Empty; } }

    /// <summary>
    /// Builds the caption as program title, " - " and the value; e.g. P and V give "P - V". Load
    /// writes the bare value into Text, so the prefix shows only when the title is set or changed
    /// after Load.
    /// </summary>
    internal string p_frm_titel { get { return pr_frm_titel; } set { if (string.IsNullOrEmpty(value)) { return; } if (pr_frm_titel == value) { return; } pr_frm_titel = value; pr_text = string.Empty; pr_text += cls_statics.p_eigenschaften.p_programm_titel; pr_text += " - "; pr_text += value; this.Text = pr_text; } }

    /// <summary>
    /// Returns quietly while tb_meldung does not exist yet. Refresh repaints at once, so the
    /// message appears even while the rest of a synchronous handler keeps the UI thread busy.
    /// </summary>
    internal string p_meldung { get { return pr_meldung; } set { if (tb_meldung == null) { return; } if (pr_meldung == value) { return; } pr_meldung = value; tb_meldung.Text = pr_meldung; tb_meldung.Refresh(); } }

    internal cls_async_frm_suchen_und_ersetzen p_async_frm_suchen_und_ersetzen { get; set; } = null;
    /// <summary>
    /// Windows opened for this editor, such as the view options window; all are closed when this
    /// form closes.
    /// </summary>
    internal List<Form> p_liste_fenster { get; set; } = null;
    internal bool p_control_gedrueckt { get; set; } = false;

    private string pr_sql_string = null;
    private string pr_frm_titel = null;
    private string pr_meldung = null;
    #endregion charisma

    #region _controls

    internal TextBox p_tb_sql_code { get { return tb_sql_code; } }

    #endregion _controls

    #region _prs

    /// <summary>
    /// Created in Load only for the abfrage_anlegen function; while it is null, Load skips
    /// positioning and showing it.
    /// </summary>
    private frm_view_optionen pr_frm_view_optionen { get; set; } = null;

    private pc_enum.programm_funktion pr_programm_funktion { get; set; } = pc_enum.programm_funktion.none;
    /// <summary>
    /// Every execution, structure refresh, log display and window-value save uses this database.
    /// </summary>
    private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
    private List<string> pr_liste_sql_string { get; set; } = null;
    private string pr_text { get; set; }
    private bool pr_sql_log_schreiben { get; set; } = false;

    // controls
    private bool pr_testmodus { get; set; } = false;
    /// <summary>
    /// These fields mirror the checkboxes; each CheckedChanged handler updates one field and
    /// recomputes the mode.
    /// </summary>
    private bool pr_einzeln { get; set; } = false;
    private bool pr_datenausgabe { get; set; } = false;
    /// <summary>
    /// Set by the replace methods while they rewrite tb_sql_code.Text, so TextChanged skips
    /// history, caption reset and message clearing for those edits; the replace methods then store
    /// the replaced text and reset the caption themselves.
    /// </summary>
    private bool pr_text_changed_nicht_ausfuehren { get; set; } = false;
    #endregion _prs
    #endregion variablen + controls

    #region inits
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Registers the form in the program-wide window list and wires all handlers; the database and
    /// program function are supplied later through p_f_initialisieren, before Load runs.
    /// </summary>
    public frm_direkteingabe()
    {
      cls_startwerte.p_v_default();
      DoubleBuffered = true;
      InitializeComponent();

      // frm
      cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

      Load += new EventHandler(pr_v_frm_load);
      Shown += new EventHandler(pr_v_frm_shown);
      FormClosing += new FormClosingEventHandler(pr_v_frm_closing);
      FormClosed += new FormClosedEventHandler(pr_v_frm_closed);

      btn_beenden.Click += new EventHandler(pr_v_btn_beenden_click);
      btn_ok.Click += new EventHandler(pr_v_btn_ok_click);
      btn_fb_datenbank_aktualisieren.Click += new System.EventHandler(pr_v_btn_fb_datenbank_aktualisieren_click);
      btn_sql_log_anzeigen.Click += new EventHandler(pr_v_btn_sql_log_anzeigen_click);
      btn_info.Click += new EventHandler(pr_v_btn_info_click);
      cb_test_modus.CheckedChanged += new EventHandler(pr_v_cb_test_modus_checked_changed);
      cb_einzeln.CheckedChanged += new EventHandler(pr_v_cb_einzeln_checked_changed);
      cb_datenausgabe.CheckedChanged += new EventHandler(pr_v_cb_datenausgabe_checked_changed);
      cb_sql_log_schreiben.CheckedChanged += new EventHandler(pr_v_cb_sql_log_schreiben_checked_changed);

      tb_sql_code.TextChanged += new EventHandler(pr_v_tb_sql_code_text_changed);
      tb_sql_code.PreviewKeyDown += new PreviewKeyDownEventHandler(pr_v_tb_sql_code_preview_key_down);
      tb_sql_code.GotFocus += new System.EventHandler(pr_v_tb_sql_code_got_focus);
      tb_sql_code.KeyUp += new KeyEventHandler(pr_v_tb_sql_code_key_up);
      tb_sql_code.Click += new System.EventHandler(pr_v_tb_sql_code_click);

      DialogResult = DialogResult.Cancel;

      Icon = Properties.Resources.fBb_06_256x256_ico;
    }

    /// <summary>
    /// Each for loop runs at most once, because the counter starts at 1 and fails the test after
    /// the increment to 2; break can therefore leave it like a block. The first block reports a
    /// null database into the global stop flag. The second block stores the arguments and creates
    /// fresh lists only while that flag is false, so a flag already set also makes this return
    /// false.
    /// </summary>
    internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, pc_enum.programm_funktion l_programm_funktion)
    {
      cls_startwerte.p_v_default();
      bool blnReturnWert = false;

      int intZaehler = 0;

      byte byt100an_stopp_1an_alles_geht = 0;
      byte byt200an_go = 1;

      // byt100an_stopp_1an_alles_geht
      byt100an_stopp_1an_alles_geht = 0;
      blnReturnWert = false;

      byt100an_stopp_1an_alles_geht = 1;
      for (byte bytSchalter = 1; bytSchalter == byt100an_stopp_1an_alles_geht; bytSchalter++)
      {
        intZaehler = (intZaehler + 1);

        if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intZaehler); }

        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
      }
      if (cls_statics.p_eigenschaften.p_stop == true) { byt200an_go = 0; }

      for (byte bytSchalter = 1; bytSchalter == byt200an_go; bytSchalter++)
      {

        pr_fb_datenbank = null;
        pr_fb_datenbank = l_fb_datenbank;

        pr_programm_funktion = pc_enum.programm_funktion.none;
        pr_programm_funktion = l_programm_funktion;

        p_liste_fenster = null;
        p_liste_fenster = new List<Form>();

        pr_liste_sql_string = null;
        pr_liste_sql_string = new List<string>();

        blnReturnWert = true;
      }
      byt200an_go = 0;

      return blnReturnWert;
    }
    #endregion inits

    #region events
    #region frm
    private void pr_v_frm_load(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      bool blnReturnWert = false;

      int intZaehler = 0;

      if (!string.IsNullOrEmpty(p_frm_titel))
      {
        this.Text = p_frm_titel;
      }
      else if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
      {
        this.Text = cls_statics.p_eigenschaften.p_programm_titel;
      }

      // statics allgemein
      cls_statics.p_eigenschaften.p_sql_string_anzeigen = true;

      lbl_cursor_pos.Text = string.Empty;

      // controls farben + text
      lbl_cursor_pos.ForeColor = cls_statics.p_color_blau;
      tb_sql_code.Font = cls_statics.p_font_consolas_9;
      tb_sql_code.ForeColor = cls_statics.p_color_blau;
      // cb_einzeln starts unchecked, so setting it raises CheckedChanged; the mode then becomes
      // einzeln_automatisch and cb_datenausgabe is disabled. cb_test_modus is already false, so
      // its handler does not fire.
      cb_test_modus.Checked = false;
      cb_einzeln.Checked = true;
      btn_ok.Text = "Ausführen";

      // Saved geometry is applied only when an array has at least two entries: position is [Left,
      // Top] and size is [Height, Width].
      if (pr_fb_datenbank != null)
      {
        if (pr_fb_datenbank.p_frm_direkteingabe_position != null)
        {
          if (pr_fb_datenbank.p_frm_direkteingabe_position.Length > 1)
          {
            this.Left = pr_fb_datenbank.p_frm_direkteingabe_position[0];
            this.Top = pr_fb_datenbank.p_frm_direkteingabe_position[1];
          }
        }
        if (pr_fb_datenbank.p_frm_direkteingabe_groesse != null)
        {
          if (pr_fb_datenbank.p_frm_direkteingabe_groesse.Length > 1)
          {
            this.Height = pr_fb_datenbank.p_frm_direkteingabe_groesse[0];
            this.Width = pr_fb_datenbank.p_frm_direkteingabe_groesse[1];
          }
        }
      }

      if (pr_programm_funktion == pc_enum.programm_funktion.abfrage_anlegen)
      {
        if (pr_frm_view_optionen == null)
        {
          pr_frm_view_optionen = null;
          pr_frm_view_optionen = new frm_view_optionen();
        }

        p_liste_fenster.Add(pr_frm_view_optionen);

        blnReturnWert = false;
        // If the options window fails to initialise, the stop flag ends Load here, skipping log
        // setup, showing and registration.
        blnReturnWert = pr_frm_view_optionen.p_f_initialisieren(pr_fb_datenbank, this);
        intZaehler = (intZaehler + 1);
        if (blnReturnWert == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intZaehler); }
        if (cls_statics.p_eigenschaften.p_stop == true) { return; }

        pr_frm_view_optionen.p_frm_titel = "GartaRia - Abfrage Optionen";
      }

      // Detached while the stored ini value is applied, so the handler does not run for this
      // initial assignment.
      cb_sql_log_schreiben.CheckedChanged -= new EventHandler(pr_v_cb_sql_log_schreiben_checked_changed);
      cb_sql_log_schreiben.Checked = cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben;
      cb_sql_log_schreiben.CheckedChanged += new EventHandler(pr_v_cb_sql_log_schreiben_checked_changed);

      this.Show();
      if (pr_frm_view_optionen != null)
      {
        pr_frm_view_optionen.WindowState = FormWindowState.Minimized;
        // Places the options window directly left of this one; Left 500 with width 300 gives x
        // 200. When it would start off-screen, e.g. Left 200 gives -100, it is pinned to x 0.
        if (this.Left - pr_frm_view_optionen.Width < 0)
        {
          pr_frm_view_optionen.Location = new Point(0, this.Top);
        }
        else
        {
          pr_frm_view_optionen.Location = new Point(this.Left - pr_frm_view_optionen.Width, this.Top);
        }
        pr_frm_view_optionen.WindowState = FormWindowState.Normal;
        pr_frm_view_optionen.Show();
      }

      if (pr_fb_datenbank != null)
      {
        pr_fb_datenbank.p_liste_fenster.Add(this);
      }

      tb_sql_code.ContextMenuStrip = cls_menues.p_f_tb_sql_code_kontextmenue(tb_sql_code);
      // Mono's text box holds its own English menu (Undo, Cut, ...) as ContextMenu and shows it before the
      // ContextMenuStrip: it is taken away, so a right-click shows the program's menu
      tb_sql_code.ContextMenu = null;
    }

    private void pr_v_frm_shown(object sender, System.EventArgs e)
    {
    }

    private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_v_frm_schliessen_aktionen();
    }

    private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
    {
    }
    #endregion frm

    #region buttons
    private void pr_v_btn_beenden_click(object sender, System.EventArgs e)
    {
      cls_startwerte.p_v_default();
      int intZaehler = 0;

      DialogResult = DialogResult.Cancel;

      try
      {
        intZaehler = (intZaehler + 1);
        this.Close();
      }
      catch (Exception ex)
      {
        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
      }
    }

    /// <summary>
    /// Runs the statement, reloads the structure after CREATE or DROP, writes the outcome message
    /// and adjusts the caption for the next click.
    /// </summary>
    private void pr_v_btn_ok_click(object sender, System.EventArgs e)
    {
      cls_startwerte.p_v_default();
      string strBefehl = null;
      string strSql = null;
      bool blnReturnWert = false;

      int intZaehler = 0;


      // The message and colour are reset first, so an earlier red failure does not carry over.
      p_meldung = string.Empty;
      tb_meldung.ForeColor = System.Windows.Forms.Control.DefaultForeColor;

      // Recomputed just before execution: after a successful test run the caption reads
      // Festschreiben, which turns a testen mode into the matching festschreiben mode.
      pr_v_modus_einstellen();

      strSql = string.Empty;
      strSql = p_sql_string;

      cls_statics.p_eigenschaften.p_sql_string_anzeigen = false;
      cls_statics.p_eigenschaften.p_sql_string_aus_der_direkteingabe = true;

      strBefehl = string.Empty;

      blnReturnWert = false;
      blnReturnWert = cls_menue_code.p_f_direkteingabe_ausfuehren(pr_fb_datenbank,
                                                        p_sql_string,
                                                        cls_statics.p_eigenschaften.p_en_fb_transaction_mode);

      // The structure is reloaded only in modes that commit or output data, never in the testen
      // modes. The text must begin with CREATE or DROP followed by a space, in any letter case;
      // leading blanks do not match.
      if (blnReturnWert == true
       && (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_automatisch
        || cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_festschreiben
        || cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_automatisch
        || cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_festschreiben
        || cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.datenausgabe))
      {
        if (p_sql_string.ToUpper().StartsWith("CREATE ") || p_sql_string.ToUpper().StartsWith("DROP "))
        {
          blnReturnWert = false;
          blnReturnWert = pr_fb_datenbank.p_f_fb_datenbank_aktualisieren();
          intZaehler = (intZaehler + 1);
          if (blnReturnWert == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intZaehler); }
          if (cls_statics.p_eigenschaften.p_stop == true) { return; }
        }
      }


      // The testen modes switch the caption to Festschreiben and the festschreiben modes switch it
      // back, so a test run followed by a second click commits.
      if (blnReturnWert == true)
      {
        if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_automatisch)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich.";
        }
        else if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_testen)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich und kann festgeschrieben (Commit) werden.";
          btn_ok.Text = "Festschreiben";
        }
        else if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_festschreiben)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich.";
          btn_ok.Text = "Ausführen";
        }
        else if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_automatisch)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich.";
        }
        else if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_testen)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich und kann festgeschrieben (Commit) werden.";
          btn_ok.Text = "Festschreiben";
        }
        else if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_festschreiben)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich.";
          btn_ok.Text = "Ausführen";
        }
        else if (cls_statics.p_eigenschaften.p_en_fb_transaction_mode == pc_enum.fb_transaction_mode.datenausgabe)
        {
          tb_meldung.ForeColor = cls_statics.p_color_blau;
          strBefehl += @"Die Ausführung war erfolgreich.";
        }
      }

      // Reassigns the statement read before execution; the setter ignores it when unchanged.
      p_sql_string = strSql;

      if (blnReturnWert == false)
      {
        tb_meldung.ForeColor = Color.Red;
        strBefehl += @"Die Ausführung war nicht erfolgreich und wurde rückgänig gemacht.";
      }

      if (!string.IsNullOrEmpty(strBefehl))
      {
        p_meldung = strBefehl;
      }

      cls_statics.p_eigenschaften.p_sql_string_anzeigen = true;
      cls_statics.p_eigenschaften.p_sql_string_aus_der_direkteingabe = false;
    }

    /// <summary>
    /// Reloads the structure on demand, reports the result in a message box, then recomputes the
    /// cursor label.
    /// </summary>
    private void pr_v_btn_fb_datenbank_aktualisieren_click(object sender, System.EventArgs e)
    {
      cls_startwerte.p_v_default();
      bool blnReturnWert = false;

      blnReturnWert = false;
      blnReturnWert = pr_fb_datenbank.p_f_fb_datenbank_aktualisieren();
      if (blnReturnWert == false)
      {
        cls_msgbox.p_f_frm_msgbox_warnung_ok("Bei der Aktualisierung ist ein Fehler aufgetreten.", true, null);
      }
      else
      {
        cls_msgbox.p_f_frm_msgbox_information_ok("Die Aktualisierung wurde erfolgreich ausgeführt.", true, null, false);
      }

      pr_v_cursor_position_berechnen();
    }

    private void pr_v_btn_sql_log_anzeigen_click(object sender, System.EventArgs e)
    {
      cls_startwerte.p_v_default();
      cls_menue_code.p_v_fb_sql_log_oeffnen(pr_fb_datenbank);
    }

    private void pr_v_btn_info_click(object sender, System.EventArgs e)
    {
      cls_startwerte.p_v_default();
      btn_beenden.Focus();

      cls_menue_code.p_v_info_anzeigen(pr_fb_datenbank, pc_enum.info_modus.direkteingabe);
    }
    #endregion buttons

    #region checkboxes
    /// <summary>
    /// Each option handler copies its checkbox and recomputes the mode, so the global transaction
    /// mode follows the latest click.
    /// </summary>
    private void pr_v_cb_test_modus_checked_changed(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_testmodus = cb_test_modus.Checked;
      pr_v_modus_einstellen();
    }

    private void pr_v_cb_einzeln_checked_changed(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_einzeln = cb_einzeln.Checked;
      pr_v_modus_einstellen();
    }

    private void pr_v_cb_datenausgabe_checked_changed(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_datenausgabe = cb_datenausgabe.Checked;
      pr_v_modus_einstellen();
    }

    /// <summary>
    /// Writes straight into the program-wide ini setting and shows the log button only while
    /// logging is on.
    /// </summary>
    private void pr_v_cb_sql_log_schreiben_checked_changed(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      bool blnReturnWert = false;

      blnReturnWert = false;
      blnReturnWert = cb_sql_log_schreiben.Checked;

      pr_sql_log_schreiben = blnReturnWert;

      cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben = blnReturnWert;

      btn_sql_log_anzeigen.Visible = blnReturnWert;
    }
    #endregion checkboxes

    #region textboxes
    /// <summary>
    /// Any user edit resets the caption to Ausführen; after editing a tested statement, the next
    /// click tests again instead of committing.
    /// </summary>
    private void pr_v_tb_sql_code_text_changed(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      int intZaehler = 0;

      if (pr_text_changed_nicht_ausfuehren == true) { return; }

      p_sql_string = tb_sql_code.Text;
      btn_ok.Text = "Ausführen";
      p_meldung = string.Empty;

      if (p_async_frm_suchen_und_ersetzen?.p_frm_suchen_und_ersetzen != null)
      {
        try
        {
          intZaehler = (intZaehler + 1);
          // Invoke runs the recheck on the thread that owns the find-and-replace form; errors go
          // to the error handler.
          p_async_frm_suchen_und_ersetzen.p_frm_suchen_und_ersetzen.Invoke((MethodInvoker)(() =>
          {
            p_async_frm_suchen_und_ersetzen.p_frm_suchen_und_ersetzen.p_v_eingaben_pruefen_u_btn_aktivieren();
          }));
        }
        catch (Exception ex)
        {
          cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
        }
      }
    }

    private void pr_v_tb_sql_code_got_focus(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_v_cursor_position_berechnen();
    }

    private void pr_v_tb_sql_code_click(object sender, EventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_v_cursor_position_berechnen();
    }

    private void pr_v_tb_sql_code_key_up(object sender, KeyEventArgs e)
    {
      cls_startwerte.p_v_default();
      pr_v_cursor_position_berechnen();
    }

    /// <summary>
    /// Ctrl+Delete selects everything and cuts it, moving the statement to the clipboard. The
    /// resulting TextChanged passes empty text, which the setter ignores.
    /// </summary>
    private void pr_v_tb_sql_code_preview_key_down(object sender, PreviewKeyDownEventArgs e)
    {
      cls_startwerte.p_v_default();

      int intZaehler = 0;

      int intSelectionStart = 0;
      int intRowNumber = 0;
      int intRowStart = 0;

      intSelectionStart = tb_sql_code.SelectionStart;
      intRowNumber = tb_sql_code.GetLineFromCharIndex(intSelectionStart);
      intRowStart = tb_sql_code.GetFirstCharIndexFromLine(intRowNumber);

      try
      {
        intZaehler = (intZaehler + 1);
        if (e.KeyCode == Keys.Delete && e.Control)
        {
          //// CTRL + ENTF
          tb_sql_code.SelectAll();
          tb_sql_code.Cut();
        }
      }
      catch (Exception ex)
      {
        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
      }
    }
    #endregion textboxes
    #endregion events

    #region sonstige closer ++

    /// <summary>
    /// Each child is closed through Invoke on its own thread; a failure on one is logged and the
    /// loop continues. Afterwards the window values are saved and the form leaves both window
    /// lists. The transaction mode reset means a later window starts from none.
    /// </summary>
    private void pr_v_frm_schliessen_aktionen()
    {
      cls_startwerte.p_v_default();
      int intZaehler = 0;

      foreach (Form l_item in p_liste_fenster)
      {
        if (l_item.IsDisposed == false)
        {
          try
          {
            intZaehler = (intZaehler + 1);
            l_item.Invoke((MethodInvoker)(() =>
            {
              l_item.Close();
            }));
          }
          catch (Exception ex)
          {
            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
          }
        }
      }
      cls_code.p_v_fenster_werte_speichern(pr_fb_datenbank, this);

      if (pr_fb_datenbank != null)
      {
        pr_fb_datenbank.p_liste_fenster.Remove(this);
      }

      cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.none;

      cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);

    }

    private void pr_v_cursor_position_berechnen()
    {
      cls_startwerte.p_v_default();
      string[] strPosSql = null;
      string strTemp = null;
      string strCursorPos = null;

      int intZeilenLaengeZaehler = 0;
      int intPosCharIndex = 0;
      int intPosZeile = 0;

      int cx = 0;
      int cy = 0;

      // get pos char index selectionstart length
      intPosCharIndex = 0;
      intPosCharIndex = tb_sql_code.SelectionStart;

      // get Pos Zeile selectionstart length
      intPosZeile = 0;
      intPosZeile = tb_sql_code.GetLineFromCharIndex(intPosCharIndex);
      // Mono's GetLineFromCharIndex counts the lines from 1 already (.NET from 0)
      if (Type.GetType("Mono.Runtime") == null) intPosZeile = (intPosZeile + 1);

      // strCursorPos (Zeile:Pos)
      strCursorPos = string.Empty;
      strCursorPos = tb_sql_code.Text;

      if (strCursorPos.Contains(Environment.NewLine))
      {
        strPosSql = null;
        strPosSql = Regex.Split(strCursorPos, Environment.NewLine);

        cx = 0;
        cx = strPosSql.Length;
        cy = 0;
        for (cy = 0; cy < cx; cy++)
        {
          strTemp = null;
          strTemp = strPosSql[cy];

          intZeilenLaengeZaehler = 0;
          intZeilenLaengeZaehler = strTemp.Length;

          // A remainder equal to the line length means the caret sits at that line's end, so the
          // loop stops too.
          if (intZeilenLaengeZaehler > intPosCharIndex)
          {
            break;
          }
          else if (intZeilenLaengeZaehler == intPosCharIndex)
          {
            break;
          }
          else if (intZeilenLaengeZaehler < intPosCharIndex)
          {
            intPosCharIndex = (intPosCharIndex - strTemp.Length) - Environment.NewLine.Length;
          }
        }
        cy = 0;
      }

      strCursorPos = string.Empty;
      strCursorPos += "Zeile ";
      strCursorPos += intPosZeile;
      strCursorPos += " - Pos ";
      strCursorPos += intPosCharIndex;

      // Output
      lbl_cursor_pos.Text = strCursorPos;

      strPosSql = null;
    }

    /// <summary>
    /// Einzeln disables Datenausgabe, and Datenausgabe disables Einzeln. Without test mode the
    /// result is einzeln_ or als_eins_automatisch. With test mode the caption decides: Ausführen
    /// gives testen and Festschreiben gives festschreiben; e.g. test on, Einzeln off and
    /// Festschreiben give als_eins_festschreiben. Datenausgabe is checked last and overrides all of
    /// these.
    /// </summary>
    private void pr_v_modus_einstellen()
    {
      cls_startwerte.p_v_default();

      if (pr_einzeln == false)
      {
        cb_datenausgabe.Enabled = true;
      }
      if (pr_einzeln == true)
      {
        cb_datenausgabe.Enabled = false;
      }

      if (pr_datenausgabe == false)
      {
        cb_test_modus.Enabled = true;
        cb_einzeln.Enabled = true;
      }
      if (pr_datenausgabe == true)
      {
        cb_test_modus.Enabled = true;
        cb_einzeln.Enabled = false;
      }

      if (pr_testmodus == false)
      {
        if (pr_einzeln == false) { cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.als_eins_automatisch; }
        if (pr_einzeln == true) { cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.einzeln_automatisch; }
      }
      if (pr_testmodus == true)
      {
        if (btn_ok.Text == "Ausführen")
        {
          if (pr_einzeln == false) { cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.als_eins_testen; }
          if (pr_einzeln == true) { cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.einzeln_testen; }
        }
        if (btn_ok.Text == "Festschreiben")
        {
          if (pr_einzeln == false) { cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.als_eins_festschreiben; }
          if (pr_einzeln == true) { cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.einzeln_festschreiben; }
        }
      }
      if (pr_datenausgabe == true)
      {
        cls_statics.p_eigenschaften.p_en_fb_transaction_mode = pc_enum.fb_transaction_mode.datenausgabe;
      }
    }

    /// <summary>
    /// Starts one character past the caret, so repeated calls step forward. From the end of the
    /// text, or when nothing follows, it wraps to the start. Only SelectionStart is set, and the
    /// caret stays put when there is no match at all.
    /// </summary>
    internal void p_v_naechstes_suchen(string l_suchen_nach)
    {
      cls_startwerte.p_v_default();

      int intZaehler = 0;

      int intFindIndex;
      int intStart;

      try
      {
        intZaehler = (intZaehler + 1);
        // set start
        intStart = 0;
        intStart = tb_sql_code.SelectionStart;

        if (intStart == tb_sql_code.Text.Length) { intStart = 0; }
        else { intStart = (intStart + 1); }

        // Search for all matches
        intFindIndex = 0;
        intFindIndex = tb_sql_code.Text.IndexOf(l_suchen_nach, intStart);

        if (intFindIndex >= 0)
        {
          tb_sql_code.SelectionStart = intFindIndex;
        }
        else
        {
          intStart = 0;
          intFindIndex = 0;
          intFindIndex = tb_sql_code.Text.IndexOf(l_suchen_nach, intStart);

          if (intFindIndex >= 0)
          {
            tb_sql_code.SelectionStart = intFindIndex;
          }
        }
      }
      catch (Exception ex)
      {
        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
      }

      tb_sql_code.Focus();
    }

    /// <summary>
    /// Searches from the caret itself, wrapping as above, then puts the caret after the inserted
    /// text. Example: "a x a", search "a", replacement "bb", caret 1: the match at 4 gives "a x bb"
    /// and caret 6. Because 6 equals the length, the next call starts at 0. With no match the index
    /// stays -1 and the caret does not move.
    /// </summary>
    internal void p_v_naechstes_ersetzen(string l_suchen_nach, string l_ersetzen_durch)
    {
      cls_startwerte.p_v_default();

      int intZaehler = 0;

      int intFindIndex = 0;
      int intStart;

      pr_text_changed_nicht_ausfuehren = true;

      try
      {
        intZaehler = (intZaehler + 1);
        // set start
        intStart = 0;
        intStart = tb_sql_code.SelectionStart;

        if (intStart == tb_sql_code.Text.Length) { intStart = 0; }

        // Search for all matches
        intFindIndex = 0;
        intFindIndex = tb_sql_code.Text.IndexOf(l_suchen_nach, intStart);

        if (intFindIndex >= 0)
        {
          // Each Text assignment resets the caret, so SelectionStart is set again after the try
          // block.
          tb_sql_code.Text = tb_sql_code.Text.Remove(intFindIndex, l_suchen_nach.Length);
          tb_sql_code.Text = tb_sql_code.Text.Insert(intFindIndex, l_ersetzen_durch);
        }
        else
        {
          intStart = 0;
          intFindIndex = 0;
          intFindIndex = tb_sql_code.Text.IndexOf(l_suchen_nach, intStart);

          if (intFindIndex >= 0)
          {
            tb_sql_code.Text = tb_sql_code.Text.Remove(intFindIndex, l_suchen_nach.Length);
            tb_sql_code.Text = tb_sql_code.Text.Insert(intFindIndex, l_ersetzen_durch);
          }
        }
      }
      catch (Exception ex)
      {
        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
      }

      // The statement that runs is the replaced text, and the next click tests it again as after any edit
      // (TextChanged is muted here).
      p_sql_string = tb_sql_code.Text;
      btn_ok.Text = "Ausführen";

      if (intFindIndex >= 0)
      {
        tb_sql_code.SelectionStart = (intFindIndex + l_ersetzen_durch.Length);
      }

      tb_sql_code.Focus();

      pr_text_changed_nicht_ausfuehren = false;
    }

    /// <summary>
    /// Replaces every occurrence with TextChanged muted, then restores the caret to its old index.
    /// </summary>
    internal void p_v_alle_ersetzen(string l_suchen_nach, string l_ersetzen_durch)
    {
      cls_startwerte.p_v_default();

      int intZaehler = 0;


      pr_text_changed_nicht_ausfuehren = true;

      try
      {
        intZaehler = (intZaehler + 1);
        int intSelectStart;

        intSelectStart = 0;
        intSelectStart = tb_sql_code.SelectionStart;

        tb_sql_code.Text = tb_sql_code.Text.Replace(l_suchen_nach, l_ersetzen_durch); // ersetzen

        p_sql_string = tb_sql_code.Text;
        btn_ok.Text = "Ausführen";
        tb_sql_code.SelectionStart = intSelectStart;
      }
      catch (Exception ex)
      {
        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intZaehler));
      }

      tb_sql_code.Focus();

      pr_text_changed_nicht_ausfuehren = false;
    }

    #endregion sonstige closer ++
  }
  #endregion direkteingabe
}

namespace ns_gartaria
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  partial class frm_direkteingabe
  {
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Button btn_beenden;
    private System.Windows.Forms.Button btn_ok;
    private System.Windows.Forms.Label lbl_cursor_pos;
    private System.Windows.Forms.CheckBox cb_test_modus;
    /// <summary>
    /// Horizontal split of editor over messages; Panel2 is fixed, so resizing changes only the
    /// editor's height.
    /// </summary>
    private System.Windows.Forms.SplitContainer sp_container;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tb_sql_code;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tb_meldung;
    private System.Windows.Forms.Button btn_fb_datenbank_aktualisieren;
    private System.Windows.Forms.Button btn_info;
    private System.Windows.Forms.CheckBox cb_einzeln;
    private System.Windows.Forms.CheckBox cb_datenausgabe;
    private System.Windows.Forms.CheckBox cb_sql_log_schreiben;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btn_sql_log_anzeigen;

    /// <summary>
    /// An outer table with 10-pixel margins stacks the split editor and message area, the Optionen
    /// group and the button bar. In the button bar and the options row an empty 100% column pushes
    /// controls to the right; the form cannot shrink below 600 by 300.
    /// </summary>
    private void InitializeComponent()
    {
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.btn_beenden = new System.Windows.Forms.Button();
      this.btn_ok = new System.Windows.Forms.Button();
      this.lbl_cursor_pos = new System.Windows.Forms.Label();
      this.btn_fb_datenbank_aktualisieren = new System.Windows.Forms.Button();
      this.btn_info = new System.Windows.Forms.Button();
      this.sp_container = new System.Windows.Forms.SplitContainer();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.label1 = new System.Windows.Forms.Label();
      this.tb_sql_code = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.label2 = new System.Windows.Forms.Label();
      this.tb_meldung = new System.Windows.Forms.TextBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
      this.cb_einzeln = new System.Windows.Forms.CheckBox();
      this.cb_test_modus = new System.Windows.Forms.CheckBox();
      this.cb_datenausgabe = new System.Windows.Forms.CheckBox();
      this.cb_sql_log_schreiben = new System.Windows.Forms.CheckBox();
      this.btn_sql_log_anzeigen = new System.Windows.Forms.Button();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sp_container)).BeginInit();
      this.sp_container.Panel1.SuspendLayout();
      this.sp_container.Panel2.SuspendLayout();
      this.sp_container.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.SuspendLayout();
      // tableLayoutPanel1
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.sp_container, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 2);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 261);
      this.tableLayoutPanel1.TabIndex = 1;
      // tableLayoutPanel2
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel2.ColumnCount = 7;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 6, 0);
      this.tableLayoutPanel2.Controls.Add(this.btn_ok, 5, 0);
      this.tableLayoutPanel2.Controls.Add(this.lbl_cursor_pos, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.btn_fb_datenbank_aktualisieren, 4, 0);
      this.tableLayoutPanel2.Controls.Add(this.btn_info, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.btn_sql_log_anzeigen, 3, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 220);
      this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.Size = new System.Drawing.Size(558, 30);
      this.tableLayoutPanel2.TabIndex = 0;
      // btn_beenden
      this.btn_beenden.AutoSize = true;
      this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btn_beenden.Location = new System.Drawing.Point(475, 3);
      this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 23);
      this.btn_beenden.Name = "btn_beenden";
      this.btn_beenden.Size = new System.Drawing.Size(80, 24);
      this.btn_beenden.TabIndex = 0;
      this.btn_beenden.Text = "Beenden";
      this.btn_beenden.UseVisualStyleBackColor = true;
      // btn_ok
      this.btn_ok.AutoSize = true;
      this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btn_ok.Location = new System.Drawing.Point(389, 3);
      this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.Size = new System.Drawing.Size(80, 24);
      this.btn_ok.TabIndex = 1;
      this.btn_ok.Text = "Ausführen";
      this.btn_ok.UseVisualStyleBackColor = true;
      // lbl_cursor_pos
      this.lbl_cursor_pos.AutoSize = true;
      this.lbl_cursor_pos.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_cursor_pos.Location = new System.Drawing.Point(33, 3);
      this.lbl_cursor_pos.Margin = new System.Windows.Forms.Padding(3);
      this.lbl_cursor_pos.Name = "lbl_cursor_pos";
      this.lbl_cursor_pos.Size = new System.Drawing.Size(77, 24);
      this.lbl_cursor_pos.TabIndex = 2;
      this.lbl_cursor_pos.Text = "Cursor Position";
      this.lbl_cursor_pos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // btn_fb_datenbank_aktualisieren
      this.btn_fb_datenbank_aktualisieren.AutoSize = true;
      this.btn_fb_datenbank_aktualisieren.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_fb_datenbank_aktualisieren.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btn_fb_datenbank_aktualisieren.Location = new System.Drawing.Point(289, 3);
      this.btn_fb_datenbank_aktualisieren.MinimumSize = new System.Drawing.Size(80, 0);
      this.btn_fb_datenbank_aktualisieren.Name = "btn_fb_datenbank_aktualisieren";
      this.btn_fb_datenbank_aktualisieren.Size = new System.Drawing.Size(94, 24);
      this.btn_fb_datenbank_aktualisieren.TabIndex = 6;
      this.btn_fb_datenbank_aktualisieren.Text = "DB aktualisieren";
      this.btn_fb_datenbank_aktualisieren.UseVisualStyleBackColor = true;
      // btn_info
      this.btn_info.AutoSize = true;
      this.btn_info.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_info.Image = global::ns_gartaria.Properties.Resources.fragezeichen_05_transparent;
      this.btn_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.btn_info.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btn_info.FlatAppearance.BorderSize = 0;
      this.btn_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_info.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btn_info.Location = new System.Drawing.Point(0, 0);
      this.btn_info.Margin = new System.Windows.Forms.Padding(0);
      this.btn_info.Name = "btn_info";
      this.btn_info.Size = new System.Drawing.Size(30, 30);
      this.btn_info.TabIndex = 7;
      this.btn_info.UseVisualStyleBackColor = true;
      // sp_container
      this.sp_container.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sp_container.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.sp_container.Location = new System.Drawing.Point(13, 13);
      this.sp_container.Name = "sp_container";
      this.sp_container.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // sp_container.Panel1
      this.sp_container.Panel1.Controls.Add(this.tableLayoutPanel4);
      this.sp_container.Panel1MinSize = 50;
      // sp_container.Panel2
      this.sp_container.Panel2.Controls.Add(this.tableLayoutPanel3);
      this.sp_container.Panel2MinSize = 60;
      this.sp_container.Size = new System.Drawing.Size(558, 159);
      this.sp_container.SplitterDistance = 95;
      this.sp_container.TabIndex = 2;
      // tableLayoutPanel4
      this.tableLayoutPanel4.AutoSize = true;
      this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel4.ColumnCount = 1;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.tb_sql_code, 0, 1);
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 2;
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.Size = new System.Drawing.Size(558, 95);
      this.tableLayoutPanel4.TabIndex = 0;
      // label1
      this.label1.AutoSize = true;
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Location = new System.Drawing.Point(3, 3);
      this.label1.Margin = new System.Windows.Forms.Padding(3);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(552, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = " SQL String :";
      // tb_sql_code
      this.tb_sql_code.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tb_sql_code.Location = new System.Drawing.Point(2, 22);
      this.tb_sql_code.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tb_sql_code.Multiline = true;
      this.tb_sql_code.Name = "tb_sql_code";
      this.tb_sql_code.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tb_sql_code.Size = new System.Drawing.Size(554, 70);
      this.tb_sql_code.TabIndex = 1;
      // tableLayoutPanel3
      this.tableLayoutPanel3.AutoSize = true;
      this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel3.ColumnCount = 1;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.label2, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.tb_meldung, 0, 1);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 2;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(558, 60);
      this.tableLayoutPanel3.TabIndex = 0;
      // label2
      this.label2.AutoSize = true;
      this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label2.Location = new System.Drawing.Point(3, 3);
      this.label2.Margin = new System.Windows.Forms.Padding(3);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(552, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = " Meldung :";
      // tb_meldung
      this.tb_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tb_meldung.Location = new System.Drawing.Point(2, 22);
      this.tb_meldung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tb_meldung.Multiline = true;
      this.tb_meldung.Name = "tb_meldung";
      this.tb_meldung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tb_meldung.Size = new System.Drawing.Size(554, 35);
      this.tb_meldung.TabIndex = 1;
      // groupBox1
      // Mono measures an AutoSize group box from its docked table's current height plus its caption, so each
      // layout (each key typed) made "Optionen" one caption taller: it keeps its designed height
      this.groupBox1.AutoSize = false;
      this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupBox1.Controls.Add(this.tableLayoutPanel5);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(15, 178);
      this.groupBox1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
      this.groupBox1.Size = new System.Drawing.Size(554, 38);
      this.groupBox1.TabIndex = 8;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Optionen";
      // tableLayoutPanel5
      this.tableLayoutPanel5.AutoSize = true;
      this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel5.ColumnCount = 5;
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel5.Controls.Add(this.cb_einzeln, 4, 0);
      this.tableLayoutPanel5.Controls.Add(this.cb_test_modus, 3, 0);
      this.tableLayoutPanel5.Controls.Add(this.cb_datenausgabe, 2, 0);
      this.tableLayoutPanel5.Controls.Add(this.cb_sql_log_schreiben, 1, 0);
      this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 14);
      this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(1);
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 1;
      this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel5.Size = new System.Drawing.Size(548, 23);
      this.tableLayoutPanel5.TabIndex = 3;
      // cb_einzeln
      this.cb_einzeln.AutoSize = true;
      this.cb_einzeln.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cb_einzeln.Location = new System.Drawing.Point(487, 3);
      this.cb_einzeln.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
      this.cb_einzeln.Name = "cb_einzeln";
      this.cb_einzeln.Size = new System.Drawing.Size(60, 17);
      this.cb_einzeln.TabIndex = 8;
      this.cb_einzeln.Text = "Einzeln";
      this.cb_einzeln.UseVisualStyleBackColor = true;
      // cb_test_modus
      this.cb_test_modus.AutoSize = true;
      this.cb_test_modus.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cb_test_modus.Location = new System.Drawing.Point(403, 3);
      this.cb_test_modus.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
      this.cb_test_modus.Name = "cb_test_modus";
      this.cb_test_modus.Size = new System.Drawing.Size(82, 17);
      this.cb_test_modus.TabIndex = 5;
      this.cb_test_modus.Text = "Test Modus";
      this.cb_test_modus.UseVisualStyleBackColor = true;
      // cb_datenausgabe
      this.cb_datenausgabe.AutoSize = true;
      this.cb_datenausgabe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cb_datenausgabe.Location = new System.Drawing.Point(305, 3);
      this.cb_datenausgabe.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
      this.cb_datenausgabe.Name = "cb_datenausgabe";
      this.cb_datenausgabe.Size = new System.Drawing.Size(96, 17);
      this.cb_datenausgabe.TabIndex = 9;
      this.cb_datenausgabe.Text = "Datenausgabe";
      this.cb_datenausgabe.UseVisualStyleBackColor = true;
      // cb_sql_log_schreiben
      this.cb_sql_log_schreiben.AutoSize = true;
      this.cb_sql_log_schreiben.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cb_sql_log_schreiben.Location = new System.Drawing.Point(190, 3);
      this.cb_sql_log_schreiben.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
      this.cb_sql_log_schreiben.Name = "cb_sql_log_schreiben";
      this.cb_sql_log_schreiben.Size = new System.Drawing.Size(113, 17);
      this.cb_sql_log_schreiben.TabIndex = 10;
      this.cb_sql_log_schreiben.Text = "SQL log schreiben";
      this.cb_sql_log_schreiben.UseVisualStyleBackColor = true;
      // btn_sql_log_anzeigen
      this.btn_sql_log_anzeigen.AutoSize = true;
      this.btn_sql_log_anzeigen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_sql_log_anzeigen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btn_sql_log_anzeigen.Location = new System.Drawing.Point(182, 3);
      this.btn_sql_log_anzeigen.MinimumSize = new System.Drawing.Size(100, 0);
      this.btn_sql_log_anzeigen.Name = "btn_sql_log_anzeigen";
      this.btn_sql_log_anzeigen.Size = new System.Drawing.Size(101, 24);
      this.btn_sql_log_anzeigen.TabIndex = 8;
      this.btn_sql_log_anzeigen.Text = "SQL log anzeigen";
      this.btn_sql_log_anzeigen.UseVisualStyleBackColor = true;
      // frm_direkteingabe
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(584, 261);
      this.Controls.Add(this.tableLayoutPanel1);
      this.MinimumSize = new System.Drawing.Size(600, 300);
      this.Name = "frm_direkteingabe";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "frm_direktfenster";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.sp_container.Panel1.ResumeLayout(false);
      this.sp_container.Panel1.PerformLayout();
      this.sp_container.Panel2.ResumeLayout(false);
      this.sp_container.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sp_container)).EndInit();
      this.sp_container.ResumeLayout(false);
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tableLayoutPanel5.ResumeLayout(false);
      this.tableLayoutPanel5.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
