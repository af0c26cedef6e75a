/*
 * Describes a stored procedure: its database, name, source, owner, numeric fields and input and
 * output parameter lists. p_f_initialisieren checks its two arguments and records any failure in
 * the shared stop flag. On success it sets the database and name and gives the object new, empty
 * parameter lists.
 */
namespace ns_gartaria {
using System.Collections.Generic;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

internal class cls_fb_procedure {

internal cls_fb_datenbank p_fb_datenbank { get; set;} = null;
internal List<cls_fb_parameter> p_input_parameter { get; set; } = null;
internal List<cls_fb_parameter> p_output_parameter { get; set; } = null;
internal string p_name { get; set; } = null;
internal string p_procedure_source { get; set; } = null;
internal string p_owner_name { get; set; } = null;
/// <summary>
/// p_id, p_input and p_output, like the source and owner, are never set by p_f_initialisieren and
/// keep their current values.
/// </summary>
internal short p_id { get; set; } = 0;
internal short p_input { get; set; } = 0;
internal short p_output { get; set; } = 0;

internal cls_fb_procedure() { }

internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, string l_name) {

    cls_startwerte.p_v_default();

    bool l_initialisieren = false;

    int l_lfd_nr = 0;

    byte l_from = 0;
    byte l_step = 0;

    byte l_1 = 0;

    l_initialisieren = false;

    l_from = 1;
    l_step = 1;
    // Runs at most once and serves as a block that break can leave. Check 1 rejects a null
    // database and check 2 an empty name, and the check number is passed in the error text.
    for (l_1 = l_from; l_1 == l_from; l_1 = checked((byte)(l_1 + l_step))) {

        l_lfd_nr = checked(l_lfd_nr + 1);

        if (l_fb_datenbank == null) {
            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_lfd_nr);
        }

        if (cls_statics.p_eigenschaften.p_stop) {
            break;
        }

        l_lfd_nr = checked(l_lfd_nr + 1);

        if (string.IsNullOrEmpty(l_name)) {
            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_lfd_nr);
        }

        if (cls_statics.p_eigenschaften.p_stop) {
            break;
        }

    }

    l_1 = 0;

    if (cls_statics.p_eigenschaften.p_stop) {
        l_from = 0;
    }

    l_1 = 1;
    // Skipped when the stop flag is set, including a flag already set before the call. The method
    // then returns false, and a new object's parameter lists stay null.
    for (; l_1 == l_from; l_1 = checked((byte)(l_1 + l_step))) {

        this.p_fb_datenbank = null;
        this.p_fb_datenbank = l_fb_datenbank;

        this.p_name = string.Empty;
        this.p_name = l_name;

        this.p_input_parameter = null;
        // Each successful call replaces both lists with new empty ones, which drops any parameters
        // added before.
        this.p_input_parameter = new List<cls_fb_parameter>();

        this.p_output_parameter = null;
        this.p_output_parameter = new List<cls_fb_parameter>();

        l_initialisieren = true;

    }

    l_1 = 0;

    return l_initialisieren;

}

}

}
