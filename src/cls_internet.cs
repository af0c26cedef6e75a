namespace ns_gartaria
{
    internal class cls_internet
    {
        /// <summary>
        /// true, wenn eine Verbindung zum Netz besteht (NativeMethods.InternetGetConnectedState)
        /// </summary>
        internal static bool p_f_internet_verbindung_vorhanden()
        {
            NativeMethods.InternetConnectionState l_flags = 0;
            return NativeMethods.InternetGetConnectedState(ref l_flags, 0);
        }
    }
}
