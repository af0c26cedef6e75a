namespace ns_gartaria
{
    internal class pc_bit
    {
        internal const int NR_0 = 0;
        internal const int NR_1 = 1;

        // Page Size 0 = keine Angabe, die Datenbank wird dann mit 16384 angelegt
        internal const int NR16_0 = 0;
    }
}
