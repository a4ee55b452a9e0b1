namespace GalneZo
{
    /// <summary>
    /// センサの機種。値は設定ダイアログの機種リストの位置と Settings.mtype に一致する。
    /// </summary>
    enum Sentype
    {
        t150 = 0,   // DordeRel-150x
        t151 = 1,   // DordeRel-151x
        t152 = 2    // DordeRel-152x
    }
}
