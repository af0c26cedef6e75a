/*
 * Turns WinForms event senders (menu items, context menus and grid controls) into the objects they
 * carry in Tag, Owner or TopLevelControl, and runs a column-deletion sequence for a table. The
 * converters check for null and for the expected type along the chain. When a link is missing or
 * has another type, they return null instead of throwing. Some converters build on others: the
 * import-form lookup relies on the menu-item-to-uc_dgv converter, and the import database lookup
 * relies on the import-form one. The deletion method reports each failed step through the shared
 * stop flag and resets the program function state at its end.
 */
using System ;
using System.Windows.Forms ;
using ns_bits_controls ;

namespace ns_gartaria
 {
  internal partial class cls_nicht_verwendet
   {
    /// <summary>
    /// Accepts a ToolStripMenuItem whose Tag holds the grid, or a DataGridView or uc_dgv given
    /// directly, and returns the grid. A menu item is resolved to its Tag first, so that Tag then
    /// goes through the same grid type check as a direct sender. Any other sender yields null.
    /// </summary>
    private DataGridView alt_pr_f_sender_tsmi_oder_dgv_oder_dgv_zelle_als_dgv( object l_sender )
     {
      DataGridView lo_dgv = null ;
      ToolStripMenuItem lo_tsmi = null ;
      Type lo_type = null ;
      DataGridView lr_dgv = null ;

      if( l_sender == null )
       {
        return lr_dgv ;
       }

      // Abfrage auf ungültigen Typ
      lo_type = null ;
      lo_type = l_sender.GetType() ;

      // GetType() comparisons match exact types only, so subclasses are rejected here. That is why
      // uc_dgv has to be listed separately next to DataGridView.
      if( lo_type != typeof( ToolStripMenuItem ) && lo_type != typeof( DataGridView ) && lo_type != typeof( uc_dgv ) )
       {
        return lr_dgv ;
       }

      // 1. Übergabewert: ToolStripMenuItem
      if( l_sender.GetType() == typeof( ToolStripMenuItem ) )
       {
        lo_tsmi = null ;
        lo_tsmi = cls_konvertierung.p_f_sender_als_tsmi( l_sender ) ;

        if( lo_tsmi == null )
         {
          return lr_dgv ;
         }

        // Tag prüfen auf DataGridView
        if( lo_tsmi.Tag == null )
         {
          return lr_dgv ;
         }

        // The sender is replaced by the Tag and its type is read again, so the check below tests
        // the Tag. For example, a menu item tagged with a uc_dgv passes, while one tagged with a
        // string returns null.
        l_sender = lo_tsmi.Tag ;

        lo_type = null ;
        lo_type = l_sender.GetType() ;
       }

      // Abfrage auf ungültigen Typ
      if( lo_type != typeof( DataGridView ) && lo_type != typeof( uc_dgv ) )
       {
        return lr_dgv ;
       }

      // 2. Übergabewert: DataGridView
      lo_dgv = null ;
      // A uc_dgv passes through this cast because it is assignable to DataGridView, as the
      // assignment in the next method also requires.
      lo_dgv = l_sender as DataGridView ;

      lr_dgv = lo_dgv ;

      // Bereinigung
      lo_dgv = null ;

      lo_tsmi = null ;
      lo_type = null ;

      return lr_dgv ;
     }

    /// <summary>
    /// Does the same Tag lookup for an already typed menu item. It tries an exact DataGridView
    /// first, then an exact uc_dgv, and returns null for any other Tag type.
    /// </summary>
    private DataGridView alt_pr_f_tsmi_tag_als_dgv( ToolStripMenuItem l_tsmi )
     {
      DataGridView lo_dgv = null ;
      DataGridView lr_dgv = null ;

      if( l_tsmi == null )
       {
        return lr_dgv ;
       }

      if( l_tsmi.Tag == null )
       {
        return lr_dgv ;
       }

      lo_dgv = null ;

      if( l_tsmi.Tag.GetType() == typeof( DataGridView ) )
       {
        lo_dgv = l_tsmi.Tag as DataGridView ;
       }

      if( lo_dgv == null )
       {
        if( l_tsmi.Tag.GetType() == typeof( uc_dgv ) )
         {
          lo_dgv = l_tsmi.Tag as uc_dgv ;
         }
       }

      lr_dgv = lo_dgv ;

      // Bereinigung
      lo_dgv = null ;

      return lr_dgv ;
     }

    private cls_fb_datenbanken alt_pr_f_sender_tag_als_fb_datenbanken( object l_sender )
     {
      object lo_object = null ;
      cls_fb_datenbanken lr_dgv = null ;

      if( l_sender == null )
       {
        return lr_dgv ;
       }

      lo_object = null ;

      if( lo_object == null )
       {
        return lr_dgv ;
       }

      if( lo_object is cls_fb_datenbanken )
       {
        lr_dgv = lo_object as cls_fb_datenbanken ;
       }

      return lr_dgv ;
     }

    /// <summary>
    /// Resolves a database from a menu item in one of two ways. Either the Tag is the database
    /// itself, or the Tag is the databases form and the database is read from the Tag of the node
    /// currently selected in that form's tree view.
    /// </summary>
    private cls_fb_datenbank alt_pr_f_sender_tsmi_fb_datenbank( object l_sender )
     {
      frm_datenbanken lo_frm_dtb = null ;
      ToolStripMenuItem lo_tsmi = null ;
      TreeNode lo_treenode = null ;
      cls_fb_datenbank lr_fb_datenbank = null ;

      if( l_sender == null )
       {
        return lr_fb_datenbank ;
       }

      // Abfrage auf ungültigen Übergabewert
      if( !( l_sender is ToolStripMenuItem ) )
       {
        return lr_fb_datenbank ;
       }

      lo_tsmi = null ;
      lo_tsmi = l_sender as ToolStripMenuItem ;

      if( lo_tsmi == null )
       {
        return lr_fb_datenbank ;
       }

      // Tag prüfen
      if( lo_tsmi.Tag == null )
       {
        return lr_fb_datenbank ;
       }

      // Umsetzen auf tsmi.Tag als cls_fb_datenbank

      if( lo_tsmi.Tag is cls_fb_datenbank )
       {
        // A database held directly in the Tag takes priority over the form lookup below.
        return lo_tsmi.Tag as cls_fb_datenbank ;
       }

      // Umsetzen auf tsmi.Tag als frm_dtb
      if( !( lo_tsmi.Tag is frm_datenbanken ) )
       {
        return lr_fb_datenbank ;
       }

      lo_frm_dtb = null ;
      lo_frm_dtb = lo_tsmi.Tag as frm_datenbanken ;

      lo_treenode = null ;
      // The result depends on the tree selection at call time: with no selected node, or a node
      // tagged with something else, the method returns null.
      lo_treenode = lo_frm_dtb.p_trv_datenbanken.SelectedNode ;

      if( lo_treenode == null )
       {
        return lr_fb_datenbank ;
       }

      if( lo_treenode.Tag == null )
       {
        return lr_fb_datenbank ;
       }

      if( !( lo_treenode.Tag is cls_fb_datenbank ) )
       {
        return lr_fb_datenbank ;
       }

      lr_fb_datenbank = lo_treenode.Tag as cls_fb_datenbank ;

      return lr_fb_datenbank ;
     }

    /// <summary>
    /// Hands the sender-to-frm_dgv resolution to cls_konvertierung and returns that form's table
    /// object, or null if no form was found. The property itself is returned as it is, even when it
    /// is null.
    /// </summary>
    private cls_fb_tabelle_basis alt_pr_f_sender_tag_als_frm_dgv_fb_tabelle_basis( object l_sender )
     {
      frm_dgv lo_frm = null ;
      cls_fb_tabelle_basis lr_fb_tabelle_basis = null ;

      if( l_sender == null )
       {
        return lr_fb_tabelle_basis ;
       }

      // DataGridView bzw. uc_dgv als frm_dgv laden
      lo_frm = null ;
      lo_frm = cls_konvertierung.p_f_cms_tsmi_frm_dgv( l_sender ) ;

      if( lo_frm == null )
       {
        return lr_fb_tabelle_basis ;
       }

      lr_fb_tabelle_basis = lo_frm.p_fb_tabelle_basis ;

      return lr_fb_tabelle_basis ;
     }

    /// <summary>
    /// Expects a context menu whose Tag holds the column. Both the sender and the Tag must match
    /// the exact types, not subclasses, or null is returned.
    /// </summary>
    private cls_fb_spalte alt_pr_f_sender_cms_tag_als_fb_spalte( object l_sender )
     {
      cls_fb_spalte lo_fb_spalte = null ;
      ContextMenuStrip lo_cms = null ;
      cls_fb_spalte lr_spalte = null ;

      if( l_sender == null )
       {
        return lr_spalte ;
       }

      if( l_sender.GetType() != typeof( ContextMenuStrip ) )
       {
        return lr_spalte ;
       }

      lo_cms = null ;
      lo_cms = l_sender as ContextMenuStrip ;

      if( lo_cms.Tag == null )
       {
        return lr_spalte ;
       }

      if( lo_cms.Tag.GetType() != typeof( cls_fb_spalte ) )
       {
        return lr_spalte ;
       }

      lo_fb_spalte = null ;
      lo_fb_spalte = lo_cms.Tag as cls_fb_spalte ;

      lr_spalte = lo_fb_spalte ;

      // Bereinigung
      lo_fb_spalte = null ;
      lo_cms = null ;

      return lr_spalte ;
     }

    /// <summary>
    /// Follows the same pattern as the column lookups: an exact ToolStripMenuItem sender with an
    /// exact cls_fb_generator Tag, otherwise null.
    /// </summary>
    private cls_fb_generator alt_pr_f_sender_tsmi_tag_als_fb_generator( object l_sender )
     {
      cls_fb_generator lo_fb_generator = null ;
      ToolStripMenuItem lo_tsmi = null ;
      cls_fb_generator lr_fb_generator = null ;

      if( l_sender == null )
       {
        return lr_fb_generator ;
       }

      if( l_sender.GetType() != typeof( ToolStripMenuItem ) )
       {
        return lr_fb_generator ;
       }

      lo_tsmi = null ;
      lo_tsmi = l_sender as ToolStripMenuItem ;

      if( lo_tsmi.Tag == null )
       {
        return lr_fb_generator ;
       }

      if( lo_tsmi.Tag.GetType() != typeof( cls_fb_generator ) )
       {
        return lr_fb_generator ;
       }

      lo_fb_generator = null ;
      lo_fb_generator = lo_tsmi.Tag as cls_fb_generator ;

      lr_fb_generator = lo_fb_generator ;

      // Bereinigung
      lo_fb_generator = null ;
      lo_tsmi = null ;

      return lr_fb_generator ;
     }

    /// <summary>
    /// Same pattern for a trigger held in the Tag of an exact ToolStripMenuItem.
    /// </summary>
    private cls_fb_trigger alt_pr_f_sender_tsmi_tag_als_fb_trigger( object l_sender )
     {
      cls_fb_trigger lo_fb_trigger = null ;
      ToolStripMenuItem lo_tsmi = null ;
      cls_fb_trigger lr_fb_trigger = null ;

      if( l_sender == null )
       {
        return lr_fb_trigger ;
       }

      if( l_sender.GetType() != typeof( ToolStripMenuItem ) )
       {
        return lr_fb_trigger ;
       }

      lo_tsmi = null ;
      lo_tsmi = l_sender as ToolStripMenuItem ;

      if( lo_tsmi.Tag == null )
       {
        return lr_fb_trigger ;
       }

      if( lo_tsmi.Tag.GetType() != typeof( cls_fb_trigger ) )
       {
        return lr_fb_trigger ;
       }

      lo_fb_trigger = null ;
      lo_fb_trigger = lo_tsmi.Tag as cls_fb_trigger ;

      lr_fb_trigger = lo_fb_trigger ;

      // Bereinigung
      lo_fb_trigger = null ;
      lo_tsmi = null ;

      return lr_fb_trigger ;
     }

    /// <summary>
    /// Menu-item counterpart of the context-menu column lookup above, with the same exact-type
    /// rules for sender and Tag.
    /// </summary>
    private cls_fb_spalte alt_pr_f_sender_tsmi_tag_als_fb_spalte( object l_sender )
     {
      cls_fb_spalte lo_fb_spalte = null ;
      ToolStripMenuItem lo_tsmi = null ;
      cls_fb_spalte lr_spalte = null ;

      if( l_sender == null )
       {
        return lr_spalte ;
       }

      if( l_sender.GetType() != typeof( ToolStripMenuItem ) )
       {
        return lr_spalte ;
       }

      lo_tsmi = null ;
      lo_tsmi = l_sender as ToolStripMenuItem ;

      if( lo_tsmi.Tag == null )
       {
        return lr_spalte ;
       }

      if( lo_tsmi.Tag.GetType() != typeof( cls_fb_spalte ) )
       {
        return lr_spalte ;
       }

      lo_fb_spalte = null ;
      lo_fb_spalte = lo_tsmi.Tag as cls_fb_spalte ;

      lr_spalte = lo_fb_spalte ;

      // Bereinigung
      lo_fb_spalte = null ;
      lo_tsmi = null ;

      return lr_spalte ;
     }

    /// <summary>
    /// Returns the context menu that directly owns the clicked item. Items whose owner is another
    /// strip type, such as the drop-down of a submenu or a menu bar, yield null.
    /// </summary>
    private ContextMenuStrip alt_pr_f_sender_tsmi_owner_als_cms( object l_sender )
     {
      ContextMenuStrip lo_cms = null ;
      ToolStripMenuItem lo_tsmi = null ;
      ContextMenuStrip lr_cms = null ;

      if( l_sender == null )
       {
        return lr_cms ;
       }

      if( l_sender.GetType() != typeof( ToolStripMenuItem ) )
       {
        return lr_cms ;
       }

      lo_tsmi = null ;
      lo_tsmi = l_sender as ToolStripMenuItem ;

      if( lo_tsmi.Owner == null )
       {
        return lr_cms ;
       }

      if( lo_tsmi.Owner.GetType() != typeof( ContextMenuStrip ) )
       {
        return lr_cms ;
       }

      lo_cms = null ;
      lo_cms = lo_tsmi.Owner as ContextMenuStrip ;

      lr_cms = lo_cms ;

      // Bereinigung
      lo_cms = null ;
      lo_tsmi = null ;

      return lr_cms ;
     }

    /// <summary>
    /// Reads the grid control from the Tag of an exact ContextMenuStrip sender, or returns null if
    /// the Tag is missing or of another type.
    /// </summary>
    private uc_dgv alt_pr_f_sender_cms_tag_als_cls_dgv( object l_sender )
     {
      uc_dgv lo_dgv = null ;
      ContextMenuStrip lo_cms = null ;
      uc_dgv lr_dgv = null ;

      if( l_sender == null )
       {
        return lr_dgv ;
       }

      if( l_sender.GetType() != typeof( ContextMenuStrip ) )
       {
        return lr_dgv ;
       }

      lo_cms = null ;
      lo_cms = l_sender as ContextMenuStrip ;

      if( lo_cms.Tag == null )
       {
        return lr_dgv ;
       }

      if( lo_cms.Tag.GetType() != typeof( uc_dgv ) )
       {
        return lr_dgv ;
       }

      lo_dgv = null ;
      lo_dgv = lo_cms.Tag as uc_dgv ;

      lr_dgv = lo_dgv ;

      // Bereinigung
      lo_dgv = null ;

      lo_cms = null ;

      return lr_dgv ;
     }

    /// <summary>
    /// Reads the grid control from the Tag of an exact ToolStripMenuItem sender. The import-form
    /// lookup below relies on it.
    /// </summary>
    private uc_dgv alt_pr_f_sender_tsmi_tag_als_cls_dgv( object l_sender )
     {
      uc_dgv lo_dgv = null ;
      ToolStripMenuItem lo_tsmi = null ;
      uc_dgv lr_dgv = null ;

      if( l_sender == null )
       {
        return lr_dgv ;
       }

      if( l_sender.GetType() != typeof( ToolStripMenuItem ) )
       {
        return lr_dgv ;
       }

      lo_tsmi = null ;
      lo_tsmi = l_sender as ToolStripMenuItem ;

      if( lo_tsmi.Tag == null )
       {
        return lr_dgv ;
       }

      if( lo_tsmi.Tag.GetType() != typeof( uc_dgv ) )
       {
        return lr_dgv ;
       }

      lo_dgv = null ;
      lo_dgv = lo_tsmi.Tag as uc_dgv ;

      lr_dgv = lo_dgv ;

      // Bereinigung
      lo_dgv = null ;
      lo_tsmi = null ;

      return lr_dgv ;
     }

    /// <summary>
    /// Walks from the menu item to the uc_dgv in its Tag and then to that grid's top-level form.
    /// The form is returned only when it is exactly frm_import, so a grid in any other form, or one
    /// not yet placed on a form, yields null.
    /// </summary>
    private frm_import alt_pr_f_sender_tsmi_tag_als_dgv_frm_import( object l_sender )
     {
      frm_import lo_frm_import = null ;
      uc_dgv lo_dgv = null ;
      frm_import lr_frm_import = null ;

      // DataGridView aus l_sender holen
      lo_dgv = null ;
      lo_dgv = this.alt_pr_f_sender_tsmi_tag_als_cls_dgv( l_sender ) ;

      if( lo_dgv == null )
       {
        return lr_frm_import ;
       }

      // TopLevelControl von dgv prüfen
      if( lo_dgv.TopLevelControl == null )
       {
        return lr_frm_import ;
       }

      if( lo_dgv.TopLevelControl.GetType() != typeof( frm_import ) )
       {
        return lr_frm_import ;
       }

      lo_frm_import = null ;
      lo_frm_import = lo_dgv.TopLevelControl as frm_import ;

      lr_frm_import = lo_frm_import ;

      // Bereinigung
      lo_frm_import = null ;

      lo_dgv = null ;

      return lr_frm_import ;
     }

    /// <summary>
    /// Variant in which the grid sits in the Tag of the strip that owns the menu item rather than
    /// on the item itself. From there the same top-level frm_import check applies.
    /// </summary>
    private frm_import alt_pr_f_sender_parent_tag_als_dgv_frm_import( object l_sender )
     {
      frm_import lo_frm_import = null ;
      uc_dgv lo_dgv = null ;
      frm_import lr_frm_import = null ;
      ToolStrip lo_toolstrip = null ;
      ToolStripMenuItem lo_tsmi = null ;

      lo_tsmi = null ;
      lo_tsmi = this.alt_pr_f_object_als_tsmi( l_sender ) ;

      if( lo_tsmi == null )
       {
        return lr_frm_import ;
       }

      lo_toolstrip = null ;
      // Owner is the strip (context menu, menu bar or drop-down) that directly holds the item, so
      // its Tag is shared by all items on that strip.
      lo_toolstrip = lo_tsmi.Owner ;

      if( lo_toolstrip == null )
       {
        return lr_frm_import ;
       }

      // dgv aus Tag des ToolStrip laden
      if( lo_toolstrip.Tag == null )
       {
        return lr_frm_import ;
       }

      if( lo_toolstrip.Tag.GetType() != typeof( uc_dgv ) )
       {
        return lr_frm_import ;
       }

      lo_dgv = null ;
      lo_dgv = lo_toolstrip.Tag as uc_dgv ;

      if( lo_dgv == null )
       {
        return lr_frm_import ;
       }

      // TopLevelControl von dgv prüfen
      if( lo_dgv.TopLevelControl == null )
       {
        return lr_frm_import ;
       }

      if( lo_dgv.TopLevelControl.GetType() != typeof( frm_import ) )
       {
        return lr_frm_import ;
       }

      lo_frm_import = null ;
      lo_frm_import = lo_dgv.TopLevelControl as frm_import ;

      lr_frm_import = lo_frm_import ;

      // Bereinigung
      lo_frm_import = null ;

      lo_dgv = null ;

      lo_toolstrip = null ;
      lo_tsmi = null ;

      return lr_frm_import ;
     }

    /// <summary>
    /// Chains the menu-item import-form lookup and returns that form's database, or null at the
    /// first missing link.
    /// </summary>
    private cls_fb_datenbank alt_pr_f_sender_tsmi_tag_als_dgv_frm_import_fb_datenbank( object l_sender )
     {
      cls_fb_datenbank lo_fb_datenbank = null ;
      frm_import lo_frm_import = null ;
      cls_fb_datenbank lr_fb_dtb = null ;

      lo_frm_import = null ;
      lo_frm_import = this.alt_pr_f_sender_tsmi_tag_als_dgv_frm_import( l_sender ) ;

      if( lo_frm_import == null )
       {
        return lr_fb_dtb ;
       }

      if( lo_frm_import.p_fb_datenbank == null )
       {
        return lr_fb_dtb ;
       }

      lo_fb_datenbank = null ;
      lo_fb_datenbank = lo_frm_import.p_fb_datenbank ;

      lr_fb_dtb = lo_fb_datenbank ;

      // Bereinigung
      lo_fb_datenbank = null ;

      lo_frm_import = null ;

      return lr_fb_dtb ;
     }

    /// <summary>
    /// Unlike the other converters, this uses is rather than an exact type comparison, so
    /// subclasses of ToolStripMenuItem are accepted too.
    /// </summary>
    private ToolStripMenuItem alt_pr_f_object_als_tsmi( object l_objekt )
     {
      ToolStripMenuItem lr_tsmi = null ;

      if( l_objekt == null )
       {
        return lr_tsmi ;
       }

      if( l_objekt is ToolStripMenuItem )
       {
        lr_tsmi = l_objekt as ToolStripMenuItem ;
       }

      return lr_tsmi ;
     }

    /// <summary>
    /// Runs the column-deletion flow for a table. When l_aktualisierung_erzwingen is true, it then
    /// refreshes the column set, the column-name display, the table data and the grid, in that
    /// order. Returns true only when every step it reaches succeeds, or when the refresh is
    /// skipped.
    /// </summary>
    private static Boolean alt_pr_f_fb_spalte_loeschen_ausfuehren( cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte l_fb_spalte,
                                                                   Boolean l_aktualisierung_erzwingen )
     {
      // l_aktualisierung_erzwingen wird von Imports übergeben
      // l_aktualisierung_erzwingen == true  -> nach Spalte löschen normale Aktualisierung
      // l_aktualisierung_erzwingen == false -> keine Aktualisierung (wird von Import bei letzter Spalte übergeben)

      cls_startwerte.p_v_default() ;

      Boolean lr_erg = false ;
      Boolean lo_erg = false ;
      Int32 lo_err_pos = 0 ;
      byte lo_while_greenlight = 0 ;
      byte lo_while_activ = 0 ;
      byte lo_while_activ_2 = 0 ;

      lr_erg = false ;

      // The for loops with greenlight == activ are one-pass blocks. activ starts at 1, the body
      // runs once, and the increment makes it 2 and ends the loop, so break acts as an early exit
      // to the code after the block.
      lo_while_greenlight = 1 ;
      lo_while_activ = 1 ;

      for( ; lo_while_greenlight == lo_while_activ ; lo_while_activ += 1 )
       {
        // Parameter prüfen
        lo_err_pos += 1 ;

        // lo_err_pos numbers each check so the error text points to the step that failed. A null
        // table reports 1 and a null column reports 2, and the later steps continue the count up
        // to 7.
        if( l_fb_tabelle_basis == null )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        // p_stop is a shared static flag set from the result of cls_stop.p_f_err. Once it is true,
        // this check and every later one breaks out.
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }

        lo_err_pos += 1 ;

        if( l_fb_spalte == null )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }
       }

      lo_while_activ = 0 ;

      // Setting greenlight to 0 makes the second block's condition 1 == 0 false, so the whole
      // deletion body is skipped after a parameter error.
      if( cls_statics.p_eigenschaften.p_stop == true )
       {
        lo_while_greenlight = 0 ;
       }

      lo_while_activ_2 = 1 ;

      // Second one-pass block. It first marks the program function as column deletion for the
      // table's database. l_fb_tabelle_basis is dereferenced here, which is reached only when the
      // parameter check passed.
      for( ; lo_while_greenlight == lo_while_activ_2 ; lo_while_activ_2 += 1 )
       {
        // Funktion setzen
        cls_code.p_v_funktion_setzen( pc_enum.programm_funktion.spalte_loeschen, pc_enum.sub_funktion.none,
                                      l_fb_tabelle_basis.p_fb_datenbank ) ;

        lo_erg = false ;

        lo_err_pos += 1 ;

        if( lo_erg == false )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }

        // wenn l_aktualisierung_erzwingen false -> Rückgabewert ok und Abbruch
        if( l_aktualisierung_erzwingen == false )
         {
          // Without a forced refresh the method reports success here and skips all four refresh
          // steps below.
          lr_erg = true ;

          break ;
         }

        // Aktualisierung Spaltenzusammenstellung
        lo_erg = false ;
        // The refresh order matters: the column set comes first, then the column-name display
        // built from it, then the table data, then the grid that shows it. A failure stops the
        // rest; for example, a failed data refresh reports 6 and leaves the grid untouched.
        lo_erg = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2( l_fb_tabelle_basis, l_aktualisierung_ausfuehren: true,
                                                                              l_aktualisierung_anzeigen: false ) ;

        lo_err_pos += 1 ;

        if( lo_erg == false )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }

        // Aktualisierung Spaltennamen-Anzeige
        lo_erg = false ;
        lo_erg = cls_code_fb.p_f_fb_tabelle_spalten_anzeige_aktualisieren( l_fb_tabelle_basis ) ;

        lo_err_pos += 1 ;

        if( lo_erg == false )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }

        // Aktualisierung Tabelleninhalt ->> es wird auf leeren Dataset ausgeführt
        lo_erg = false ;
        lo_erg = cls_code_fb_tabelle.p_f_fb_tabelle_daten_aktualisieren_v2( l_fb_tabelle_basis, l_aktualisierung_ausfuehren: true ) ;

        lo_err_pos += 1 ;

        if( lo_erg == false )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }

        // DataGridView aktualisieren
        lo_erg = false ;
        lo_erg = cls_code.p_f_frm_dgv_aktualisieren_ausfuehren( l_fb_tabelle_basis: l_fb_tabelle_basis, l_modus: pc_enum.dgv_modus.daten ) ;

        lo_err_pos += 1 ;

        if( lo_erg == false )
         {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( l_melden: true, l_speichern: true, l_exception: false,
                                                                  l_optionaler_text: string.Format( "{0}", lo_err_pos ) ) ;
         }
        if( cls_statics.p_eigenschaften.p_stop == true )
         {
          break ;
         }

        // Reached only when all four refresh calls returned true.
        lr_erg = true ;
       }

      lo_while_activ_2 = 0 ;

      // Runs after both blocks whatever the outcome, setting the function back to none with the
      // database-close sub-function. It is skipped only when no table was passed, because the
      // table's database is needed for the call.
      if( l_fb_tabelle_basis != null )
       {
        cls_code.p_v_funktion_setzen( pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen,
                                      l_fb_tabelle_basis.p_fb_datenbank ) ;
       }

      return lr_erg ;
     }
   }
 }
