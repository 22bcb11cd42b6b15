namespace OBRITO
{
    /// <summary>
    /// Firmware releases at which Icfg settings appeared, compared with Icfg's _Vrsn (major
    /// revision in the high byte, minor in the low byte). The values are the version gates that
    /// Icfg.Parse applies to the same registers: CkAI and MsCf_Prvr from 0x207, PtPW from 0x300,
    /// SwCf_Nron from 0x400, Port0 ToIR and SwCf_OpMg from 0x401, TgPf from 0x403, SwCf_Masc from
    /// 0x406. Parse has no gate for SlvV, CkAI_Ncfg and ISgl_CkAl; their releases lie between the
    /// neighbouring ones by name and take the 0x300 release.
    /// </summary>
    public enum JALNORIA_AFC_Version : ushort
    {
        V2_2_AFC16Modif = 0x207,
        V3_IndexesModif = 0x300,
        V3_ProgrammableResolutionModif = 0x300,
        V3A_PulseTimeModif = 0x300,
        V5_0_ModifStatus2 = 0x300,
        V5_2_2B1_Modif = 0x400,
        V5_3_MIF_Modif = 0x401,
        V5_3B2_6_TemperatureModif = 0x403,
        V6_0_MassFlowModif = 0x406,
    }
}
