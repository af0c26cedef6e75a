/*
 * Runs the main database window: a tree whose node names and tags decide what a double-click does,
 * with each database node carrying a cls_fb_datenbank in its Tag. A double-click or right-click
 * stores the clicked database in p_fb_datenbank. A double-click then hands it to cls_menue_code to
 * create, register, define, open or disconnect; a right-click hands it to cls_menue_kontext to
 * build a context menu. Every way of closing passes through FormClosing, which refuses to close
 * while any database window is visible; otherwise it disconnects the connections still open and
 * saves the window values. State is shared through cls_statics.p_eigenschaften: the database list,
 * the list of all windows, the p_stop error flag and the program-ending flag.
 */
namespace ns_gartaria {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  using ns_bits_controls;
  using FirebirdSql.Data.FirebirdClient;

  using ns_gartaria.Properties;

  internal class frm_datenbanken : Form {
    /// <summary>
    /// Database taken from the Tag of the node last double-clicked or right-clicked; it is reset to
    /// null before each conversion, so a failed conversion leaves null rather than the previous
    /// database.
    /// </summary>
    internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;

    /// <summary>
    /// Read-only access to the designer tree, used by p_v_trv_node_hinzufuegen to find the root
    /// node.
    /// </summary>
    internal TreeView p_trv_datenbanken {
      get { return trv_datenbanken; }
    }

    internal MenuStrip p_ml_fb_datenbanken { get; set; } = null;

    /// <summary>
    /// Closed, if set, at the start of the closing actions; failures while closing it go to
    /// cls_try and do not stop the close.
    /// </summary>
    frm_info pr_frm_info { get; set; } = null;

    /// <summary>
    /// Build it.
    /// </summary>
    internal frm_datenbanken () {
      {
        // cls_startwerte.p_v_default is called first in the constructor and in every method of
        // this class, before any other work.
        cls_startwerte.p_v_default ();

        // Set before InitializeComponent so the form paints double-buffered from its first layout.
        DoubleBuffered = true;

        InitializeComponent ();
        {
          // Registers this window in the shared list of all program windows as soon as its
          // controls exist.
          cls_statics.p_eigenschaften.p_liste_aller_fenster.Add (this);
        }

        // werte setzen
        {
          // Handlers are attached after InitializeComponent, because the controls they use are
          // created there.
          Load += new EventHandler (pr_v_frm_load);
          Shown += new EventHandler (pr_v_frm_shown);
          FormClosing += new FormClosingEventHandler (pr_v_frm_closing);
          FormClosed += new FormClosedEventHandler (pr_v_frm_closed);
          // buttons
          {
            btn_beenden.Click += new EventHandler (pr_v_btn_beenden_click);
            btn_info.Click += new EventHandler (pr_v_btn_info_click);
          }
          // A single click only opens a context menu (right button); a double-click performs the
          // node's action; keys are checked before the tree handles them, for Escape.
          trv_datenbanken.NodeMouseClick += new TreeNodeMouseClickEventHandler (pr_v_trv_datenbanken_node_mouse_click);
          trv_datenbanken.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler (pr_v_trv_datenbanken_node_mouse_dbl_click);
          trv_datenbanken.PreviewKeyDown += new PreviewKeyDownEventHandler (pr_v_trv_datenbanken_node_preview_key_down);
        }
      }
    }

    /// <summary>
    /// init
    /// </summary>
    /// <returns></returns>
    internal bool p_f_initialisieren () {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }

      // Always returns true: the single pass below has no failing step.
      bool f_return = false;
      {
        byte f_ok = 0;
        byte f_runde = 0;

        f_return = false;

        f_ok = 1;

        // Single-pass loop: f_runde starts at 1, which equals f_ok, so the body runs once; after
        // the increment to 2 the condition fails. A break inside would leave the pass early.
        for (f_runde = 1; f_runde == f_ok; f_runde++) {
          {
            // Cancel is the preset result, so a caller reading DialogResult sees Cancel unless
            // something later changes it.
            DialogResult = DialogResult.Cancel;

            Icon = Resources.fBb_06_256x256_ico;

            f_return = true;
          }
        }

        f_runde = 0;
      }
      return f_return;
    }

    void pr_v_frm_load (object sender, EventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        trv_datenbanken.ShowNodeToolTips = true;
        // Expands every node at load, so the database entries under the root are visible at once.
        trv_datenbanken.ExpandAll ();
        // HideSelection false keeps the selected node highlighted while the tree lacks focus, e.g.
        // while a context menu or dialog is open.
        trv_datenbanken.HideSelection = false;
      }
      {
        // The program title replaces the caption only when it is non-empty; otherwise the designer
        // text stays.
        if (!string.IsNullOrEmpty (cls_statics.p_eigenschaften.p_programm_titel)) {
          Text = cls_statics.p_eigenschaften.p_programm_titel;
        }
      }
      {
        // Saved position as an array: index 0 is Left, index 1 is Top; null or fewer than two
        // entries keeps the default placement.
        if (cls_statics.p_eigenschaften.p_frm_datenbanken_position != null) {
          if (cls_statics.p_eigenschaften.p_frm_datenbanken_position.Length > 1) {
            Left = cls_statics.p_eigenschaften.p_frm_datenbanken_position[0];
            Top = cls_statics.p_eigenschaften.p_frm_datenbanken_position[1];
          }
        }
      }
      {
        // Saved size is stored height first: {300, 400} gives Height 300 and Width 400. Null or
        // fewer than two entries keeps the designer size.
        if (cls_statics.p_eigenschaften.p_frm_datenbanken_groesse != null) {
          if (cls_statics.p_eigenschaften.p_frm_datenbanken_groesse.Length > 1) {
            Height = cls_statics.p_eigenschaften.p_frm_datenbanken_groesse[0];
            Width = cls_statics.p_eigenschaften.p_frm_datenbanken_groesse[1];
          }
        }
      }
    }

    void pr_v_frm_shown (object sender, EventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        // Moves focus off the tree once the window is visible, so keyboard input goes to the
        // Beenden button.
        btn_beenden.Focus ();
      }
    }

    void pr_v_frm_closing (object sender, FormClosingEventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        bool f_ok = false;

        f_ok = false;
        // Runs on every close path (the Beenden button, the window's close box, Alt+F4); a false
        // result cancels the close and the window stays open.
        f_ok = pr_f_frm_schliessen_aktionen ();
        if (!f_ok) {
          {
            e.Cancel = true;
          }
        }
      }
    }

    void pr_v_frm_closed (object sender, FormClosedEventArgs e) {
    }

    void pr_v_btn_beenden_click (object sender, EventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      // alle Datenbanken müssen vorher geschlossen haben
      {
        bool f_ok = false;
        bool f_alle_db_geschlossen = false;
        int f_result = 0;

        f_alle_db_geschlossen = false;
        // This check repeats inside the closing actions, because Close below raises FormClosing;
        // the message of the check can therefore appear from either place.
        f_alle_db_geschlossen = pr_f_alle_datenbanken_geschlossen();
        if (!f_alle_db_geschlossen) {
          // The program-ending flag is cleared when a database window is still visible, so other
          // code sees that the program keeps running.
          cls_statics.p_eigenschaften.p_das_programm_wird_beendet = false;
        }
        else {
          cls_statics.p_eigenschaften.p_das_programm_wird_beendet = true;
          f_ok = false;
          // If ending the databases fails, the handler returns without closing and the flag set
          // above stays true.
          f_ok = cls_menue_code.p_f_fb_datenbanken_beenden();
          if (!f_ok) {
            return;
          }
          {
            DialogResult = DialogResult.Cancel;
          }
          {
            try {
              // f_result counts steps and is passed to the error reporter, so a failure can be
              // traced to the step number reached; here 1 means Close.
              f_result = checked(f_result + 1);
              // Close raises FormClosing, and pr_f_frm_schliessen_aktionen there can still cancel
              // it.
              Close();
            }
            catch (Exception ex) {
              cls_try.p_f_err(ex, true, true, false, string.Format ("{0}", f_result));
            }
          }
        }
      }
    }

    void pr_v_btn_info_click (object sender, EventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        // Focus goes to Beenden before the info box, so the tree selection does not keep focus
        // behind the dialog.
        btn_beenden.Focus ();
      }
      {
        cls_msgbox.p_v_frm_msgbox_programm_info (true);
      }
    }

    void pr_v_trv_datenbanken_node_mouse_dbl_click (object sender, TreeNodeMouseClickEventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        bool f_ok = false;
        int f_result = 0;
        byte f_runden = 0;
        byte f_runde = 0;

        // Single pass, as in p_f_initialisieren: every break jumps past the loop to the tree
        // cleanup below, so EndUpdate always follows BeginUpdate.
        f_runden = 1;

        for (f_runde = 1; f_runde == f_runden; f_runde++) {
          {
            // Drawing of the tree is suspended during the action, because the called code may add,
            // recolour or change nodes.
            trv_datenbanken.BeginUpdate ();
            trv_datenbanken.SuspendLayout ();

            // Datenbank erstellen
            if (e.Node.Name == "Datenbank erstellen ...") {
              {
                // Each action block follows one pattern: call, increment f_result, store an error
                // in p_stop if the call returned false, and leave the pass. Here the outer break
                // is reached whether or not p_stop was set.
                f_ok = false;
                f_ok = cls_menue_code.p_f_fb_db_anlegen ();
                f_result = checked (f_result + 1);
                if (!f_ok) {
                  cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                  break;
                }
              }
              break;
            }

            // Datenbank in den lokalen Dateien registrieren
            if (e.Node.Name == "Lokale Datenbank Datei registrieren (Embedded) ...") {
              {
                f_ok = false;
                f_ok = cls_menue_code.p_f_fb_db_registrieren ();
                f_result = checked (f_result + 1);
                if (!f_ok) {
                  cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                  break;
                }
              }
              break;
            }

            // neue Datenbank ansagen
            if (e.Node.Name == "Datenbank Verbindung definieren ...") {
              {
                f_ok = false;
                f_ok = cls_menue_code.p_f_fb_db_verbindung_definieren ();
                f_result = checked (f_result + 1);
                if (!f_ok) {
                  cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                  break;
                }
              }
              break;
            }

            // Datenbank auswaehlen
            #region

            // Datenbank
            if (e.Node.Tag is cls_fb_datenbank) {
              {
                p_fb_datenbank = null;
                p_fb_datenbank = cls_konvertierung.p_f_object_als_fb_datenbank (e.Node.Tag);
                // Step numbers for a database node: 1 is the Tag conversion, 2 the connection
                // check, 3 the open or disconnect result.
                f_result = checked (f_result + 1);
                if (p_fb_datenbank == null) {
                  cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                  break;
                }

                // Datenbank-Verbindung oeffnen/ trennen
                // open/ schliessen
                {
                  f_result = checked (f_result + 1);
                  // A database with no connection object is reported as step 2 and, if p_stop is
                  // set, the pass stops before the state is read.
                  if (p_fb_datenbank.p_fb_connection == null) {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
                  }
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                  break;
                }

                // Datenbank oeffnen
                // Datenbank schliessen
                {
                  // A closed connection is opened and an open one is fully disconnected, so a
                  // double-click toggles the database. Any other state leaves f_ok false and is
                  // reported as step 3.
                  if (p_fb_datenbank.p_fb_connection.State == ConnectionState.Closed) {
                    // A closed connection whose node already has the opened colour leaves the pass
                    // directly: nothing is opened and no error is reported.
                    if (e.Node.BackColor == cls_statics.p_color_fb_db_geoeffnet_farbe) {
                      break;
                    }
                    {
                      f_ok = false;
                      f_ok = cls_menue_code.p_f_fb_db_connection_open_first (p_fb_datenbank);
                    }
                  }
                  else if (p_fb_datenbank.p_fb_connection.State == ConnectionState.Open) {
                    {
                      f_ok = false;
                      f_ok = cls_menue_code.p_f_fb_db_trennen_komplett (p_fb_datenbank);
                    }
                  }
                  f_result = checked (f_result + 1);
                  if (!f_ok) {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
                  }
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                  break;
                }
              }
            }
            #endregion
          }
        }

        f_runde = 0;
      }
      {
        // Clearing the selection after every double-click leaves no node highlighted, whatever the
        // action did.
        trv_datenbanken.SelectedNode = null;

        trv_datenbanken.EndUpdate ();
        trv_datenbanken.ResumeLayout ();
        trv_datenbanken.PerformLayout ();
      }
    }

    /// <summary>
    /// Only the right button acts. It selects the node, stores its database and shows a context
    /// menu at the mouse pointer.
    /// </summary>
    void pr_v_trv_datenbanken_node_mouse_click (object sender, TreeNodeMouseClickEventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        ContextMenuStrip f_cms = null;
        int f_result = 0;
        byte f_ok = 0;
        byte f_runde = 0;

        f_ok = 1;

        f_runde = 0;
        for (f_runde = 1; f_runde == f_ok; f_runde++) {
          {
            // Rechtsklick
            if (e.Button != MouseButtons.Right) {
              break;
            }

            // Treeview
            trv_datenbanken.SelectedNode = e.Node;

            // Datenbank
            p_fb_datenbank = null;
            p_fb_datenbank = cls_konvertierung.p_f_object_als_fb_datenbank (e.Node.Tag);
            f_result = checked (f_result + 1);
            // A node whose Tag is not a database, such as the root or an action node, yields null
            // here and is reported as step 1.
            if (p_fb_datenbank == null) {
              cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, this + " - " + f_result);
            }
            if (cls_statics.p_eigenschaften.p_stop) {
              break;
            }

            // ContextMenu generieren
            f_cms = null;
            // The menu is built after p_fb_datenbank and the selected node are set, and this form
            // is passed in; a null result shows nothing.
            f_cms = cls_menue_kontext.p_f_cms_generieren (this, pc_enum.cms_typ.datenbank);
            if (f_cms != null) {
              // Cursor.Position is in screen coordinates, which matches the Show overload used
              // here.
              f_cms.Show (Cursor.Position);
            }
          }
        }

        f_runde = 0;
        f_cms = null;
      }
    }

    void pr_v_trv_datenbanken_node_preview_key_down (object sender, PreviewKeyDownEventArgs e) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        // ESC
        if (e.KeyCode == Keys.Escape) {
          // Escape clears the tree selection; other keys go to the tree unchanged.
          trv_datenbanken.SelectedNode = null;
        }
      }
    }

    /// <summary>
    /// Schliessen Aktionen fuer Formular
    /// </summary>
    /// <returns></returns>
    bool pr_f_frm_schliessen_aktionen () {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        string f_text = null;
        bool f_return = false;
        bool f_alle_db_geschlossen = false;
        bool f_connections_geoeffnet = false;
        int f_result = 0;

        // Form_Info schliessen
        f_return = false;
        if (pr_frm_info != null) {
          {
            try {
              f_result = checked (f_result + 1);
              pr_frm_info.Close ();
            }
            catch (Exception ex) {
              cls_try.p_f_err (ex, true, true, false, string.Format ("{0}", f_result));
            }
          }
        }

        // alle Datenbanken müssen vorher geschlossen haben
        f_alle_db_geschlossen = false;
        f_alle_db_geschlossen = pr_f_alle_datenbanken_geschlossen ();
        // The check shows its own message. Here only the program-ending flag is cleared before
        // returning false.
        if (!f_alle_db_geschlossen) {
          cls_statics.p_eigenschaften.p_das_programm_wird_beendet = false;
          return f_return;
        }
        else {
          cls_statics.p_eigenschaften.p_das_programm_wird_beendet = true;
          // geöffnete Datenbank-Verbindungen schließen ...
          // Abfrage, ob die Verbindungen hängen
          f_connections_geoeffnet = false;
          // Asks whether any connection in the shared database list is still open; the user is
          // told before they are closed.
          f_connections_geoeffnet = cls_code_fb_verbindung.p_f_datenbank_verbindungen_noch_geoeffnet (cls_statics.p_eigenschaften.p_fb_datenbanken);
          if (f_connections_geoeffnet) {
            f_text = string.Empty;
            f_text += "Alle geöffneten Datenbanken werden geschlossen.";
            // This message only informs; the user cannot stop the disconnect from it.
            cls_msgbox.p_f_frm_msgbox_stop_ok (f_text, true, null);
          }
          if (f_connections_geoeffnet) {
            f_connections_geoeffnet = false;
            // Disconnects every connection in the shared list. Its result is stored but does not
            // change the return value below.
            f_connections_geoeffnet = cls_code_fb_verbindung.p_f_alle_datenbank_verbindungen_trennen_komplett (cls_statics.p_eigenschaften.p_fb_datenbanken);
          }

          // Saves the window values of this form; the closing path is the point where position and
          // size are stored.
          cls_code.p_v_fenster_werte_speichern (null, this);

          f_return = true;
          return f_return;
        }
      }
    }

    /// <summary>
    /// test ob alle fb_datenbanken geschlossen sind
    /// </summary>
    /// <returns></returns>
    bool pr_f_alle_datenbanken_geschlossen () {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }
      {
        string f_text = null;
        bool f_ok = false;
        bool f_db_fenster_visible = false;

        // eine Datenbank muss noch angezeigt werden
        f_ok = false;
        f_db_fenster_visible = false;
        // The loop stops at the first visible window found, so one visible window is enough to
        // block the close.
        foreach (cls_fb_datenbank fb_datenbank in cls_statics.p_eigenschaften.p_fb_datenbanken) {
          if (fb_datenbank.p_frm_datenbank == null) {
            continue;
          }
          if (fb_datenbank.p_frm_datenbank.Visible) {
            f_db_fenster_visible = true;
            break;
          }
        }
        if (f_db_fenster_visible) {
          f_text = string.Empty;
          f_text += "Es sind noch Datenbank Verbindungen geöffnet." + Environment.NewLine;
          f_text += "Alle Datenbank Verbindungen müssen geschlossen sein.";
          cls_msgbox.p_f_frm_msgbox_information_ok (f_text, true, null, false);
          return f_ok;
        }
        else {
          f_ok = true;
          return f_ok;
        }
      }
    }

    /// <summary>
    /// einen Node hinzufuegen
    /// root
    /// </summary>
    /// <param name="l_tn_fb_datenbank"></param>
    internal void p_v_trv_node_hinzufuegen (TreeNode l_tn_fb_datenbank) {
      // set defaults
      {
        cls_startwerte.p_v_default ();
      }

      TreeNode f_tn = null;

      {
        // datenbank_root_node
        f_tn = null;
        f_tn = p_trv_datenbanken.Nodes["Datenbanken"];
        if (f_tn != null) {
          f_tn.Nodes.Add (l_tn_fb_datenbank);
        }

        // Refresh repaints the tree at once, so the new node shows without waiting for the next
        // paint.
        p_trv_datenbanken.Refresh ();
      }

      // aufräumen
      {
        f_tn = null;
      }
    }

    /// <summary>
    /// default methode
    /// </summary>
    /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
    protected override void Dispose (bool disposing) {
      // components stays null unless the designer assigns it, so only the base disposal runs then.
      if (disposing && (components != null)) {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    /// <summary>
    /// Layout: tlp_main is a 3-column, 4-row grid with 10-pixel outer columns and rows. The tree
    /// fills the stretching cell (1,1), and the button row sits in the autosized row below it.
    /// </summary>
    void InitializeComponent () {
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.trv_datenbanken = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_info = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eintragToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlp_main.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.AutoSize = true;
            this.tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_main.BackColor = System.Drawing.Color.Transparent;
            this.tlp_main.ColumnCount = 3;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            // The tree and button table occupy the middle column of rows 1 and 2; rows 0 and 3
            // stay empty as margins.
            this.tlp_main.Controls.Add(this.trv_datenbanken, 1, 1);
            this.tlp_main.Controls.Add(this.tableLayoutPanel1, 1, 2);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 24);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.RowCount = 4;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_main.Size = new System.Drawing.Size(384, 237);
            this.tlp_main.TabIndex = 1;
            // 
            // trv_datenbanken
            // 
            this.trv_datenbanken.CausesValidation = false;
            this.trv_datenbanken.Dock = System.Windows.Forms.DockStyle.Fill;
            // LabelEdit lets the user rename node text in place; the double-click dispatch reads
            // Name, so renaming leaves the actions unchanged.
            this.trv_datenbanken.LabelEdit = true;
            this.trv_datenbanken.Location = new System.Drawing.Point(13, 13);
            this.trv_datenbanken.Name = "trv_datenbanken";
            this.trv_datenbanken.Size = new System.Drawing.Size(358, 179);
            this.trv_datenbanken.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Inner table: the info button sits in the left column and Beenden in the right, and
            // the 100% middle column pushes them to opposite edges.
            this.tableLayoutPanel1.Controls.Add(this.btn_info, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_beenden, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 196);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(362, 30);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btn_info
            // 
            this.btn_info.AutoSize = true;
            this.btn_info.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_info.FlatAppearance.BorderSize = 0;
            this.btn_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_info.Image = global::ns_gartaria.Properties.Resources.i_symbol_05_transparent;
            this.btn_info.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_info.Location = new System.Drawing.Point(0, 0);
            this.btn_info.Margin = new System.Windows.Forms.Padding(0);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(30, 30);
            this.btn_info.TabIndex = 5;
            this.btn_info.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(280, 3);
            this.btn_beenden.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(80, 24);
            this.btn_beenden.TabIndex = 2;
            this.btn_beenden.Text = "Beenden";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(384, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menueToolStripMenuItem
            // 
            this.menueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eintragToolStripMenuItem});
            this.menueToolStripMenuItem.Name = "menueToolStripMenuItem";
            this.menueToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.menueToolStripMenuItem.Text = "Menue";
            // 
            // eintragToolStripMenuItem
            // 
            this.eintragToolStripMenuItem.Name = "eintragToolStripMenuItem";
            this.eintragToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.eintragToolStripMenuItem.Text = "Eintrag";
            // 
            // frm_datenbanken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.tlp_main);
            // The menu strip is added after tlp_main so that it docks at the top and the
            // fill-docked table takes the remaining space below it.
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            // The minimum size keeps the tree and button row usable; a smaller saved size is
            // raised to this limit when applied at load.
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "frm_datenbanken";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frm_datenbanken";
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    /// <summary>
    /// default member
    /// </summary>
    IContainer components = null;
    TableLayoutPanel tlp_main;
    TableLayoutPanel tableLayoutPanel1;
    Button btn_beenden;
    MenuStrip menuStrip1;
    ToolStripMenuItem menueToolStripMenuItem;
    ToolStripMenuItem eintragToolStripMenuItem;
    /// <summary>
    /// The tree is exposed to other code through p_trv_datenbanken.
    /// </summary>
    TreeView trv_datenbanken;
    Button btn_info;
  }
} // end of namespace ns_gartaria
