/*
 * Describes one Firebird command parameter (name, FbDbType, value, size and source column) and a
 * list type that carries several of them to code that runs parameterised SQL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    #region Firebird Datentypen

    #region class cls_fb_command_parameter

    class cls_fb_command_parameter
    {
        #region p_FbDbType

        // *************************** 
        internal FbDbType p_FbDbType
        {
            // Defaults to FbDbType.Array, so callers set the intended type explicitly; the blob
            // save uses Binary.
            get;
            set;
        } = FbDbType.Array;

        #endregion


        #region p_wert

        // *************************** 
        internal object p_wert
        {
            get;
            set;
        } = null;

        #endregion


        #region p_ParameterName

        // *************************** 
        internal string p_ParameterName
        {
            get;
            set;
        } = null;

        #endregion


        #region p_sourceColumn

        // *************************** 
        internal string p_sourceColumn
        {
            get;
            set;
        } = null;

        #endregion


        #region p_size

        // *************************** 
        internal int p_size
        {
            get;
            set;
        } = 0;

        #endregion
    }
    #endregion


    #region class cls_fb_command_parameters

    /// <summary>
    /// Plain list with no added members; entries keep the order of the Add calls.
    /// </summary>
    class cls_fb_command_parameters : List<cls_fb_command_parameter>
    {

    }
    #endregion

    #endregion
}
