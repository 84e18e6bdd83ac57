namespace CyraTo.Properties
{
    /// <summary>
    /// Strongly typed access to the images and sounds of Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CyraTo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static global::System.Drawing.Bitmap AD_Tank { get { return GetBitmap("AD_Tank"); } }

        internal static global::System.Drawing.Bitmap ANI_AD_Tank { get { return GetBitmap("ANI_AD_Tank"); } }

        internal static global::System.Drawing.Bitmap ANI_A_LsVV_D { get { return GetBitmap("ANI_A_LsVV_D"); } }

        internal static global::System.Drawing.Bitmap ANI_A_LsVV_L { get { return GetBitmap("ANI_A_LsVV_L"); } }

        internal static global::System.Drawing.Bitmap ANI_A_LsVV_R { get { return GetBitmap("ANI_A_LsVV_R"); } }

        internal static global::System.Drawing.Bitmap ANI_A_LsVV_U { get { return GetBitmap("ANI_A_LsVV_U"); } }

        internal static global::System.Drawing.Bitmap ANI_Agitator { get { return GetBitmap("ANI_Agitator"); } }

        internal static global::System.Drawing.Bitmap ANI_Alarm10 { get { return GetBitmap("ANI_Alarm10"); } }

        internal static global::System.Drawing.Bitmap ANI_Auto { get { return GetBitmap("ANI_Auto"); } }

        internal static global::System.Drawing.Bitmap ANI_BE { get { return GetBitmap("ANI_BE"); } }

        internal static global::System.Drawing.Bitmap ANI_BE10 { get { return GetBitmap("ANI_BE10"); } }

        internal static global::System.Drawing.Bitmap ANI_BE11 { get { return GetBitmap("ANI_BE11"); } }

        internal static global::System.Drawing.Bitmap ANI_Bin100Disc { get { return GetBitmap("ANI_Bin100Disc"); } }

        internal static global::System.Drawing.Bitmap ANI_Bin90Disc { get { return GetBitmap("ANI_Bin90Disc"); } }

        internal static global::System.Drawing.Bitmap ANI_BinDisc { get { return GetBitmap("ANI_BinDisc"); } }

        internal static global::System.Drawing.Bitmap ANI_BinDisc1 { get { return GetBitmap("ANI_BinDisc1"); } }

        internal static global::System.Drawing.Bitmap ANI_Blower { get { return GetBitmap("ANI_Blower"); } }

        internal static global::System.Drawing.Bitmap ANI_Blower10 { get { return GetBitmap("ANI_Blower10"); } }

        internal static global::System.Drawing.Bitmap ANI_Btn { get { return GetBitmap("ANI_Btn"); } }

        internal static global::System.Drawing.Bitmap ANI_Btn1 { get { return GetBitmap("ANI_Btn1"); } }

        internal static global::System.Drawing.Bitmap ANI_Btn2 { get { return GetBitmap("ANI_Btn2"); } }

        internal static global::System.Drawing.Bitmap ANI_BtnDisc { get { return GetBitmap("ANI_BtnDisc"); } }

        internal static global::System.Drawing.Bitmap ANI_BtnDisc1 { get { return GetBitmap("ANI_BtnDisc1"); } }

        internal static global::System.Drawing.Bitmap ANI_Checked { get { return GetBitmap("ANI_Checked"); } }

        internal static global::System.Drawing.Bitmap ANI_Comp1 { get { return GetBitmap("ANI_Comp1"); } }

        internal static global::System.Drawing.Bitmap ANI_Comp2 { get { return GetBitmap("ANI_Comp2"); } }

        internal static global::System.Drawing.Bitmap ANI_Comp3 { get { return GetBitmap("ANI_Comp3"); } }

        internal static global::System.Drawing.Bitmap ANI_Down1 { get { return GetBitmap("ANI_Down1"); } }

        internal static global::System.Drawing.Bitmap ANI_Dryer { get { return GetBitmap("ANI_Dryer"); } }

        internal static global::System.Drawing.Bitmap ANI_DustCol { get { return GetBitmap("ANI_DustCol"); } }

        internal static global::System.Drawing.Bitmap ANI_GPump3_L { get { return GetBitmap("ANI_GPump3_L"); } }

        internal static global::System.Drawing.Bitmap ANI_GPump3_R { get { return GetBitmap("ANI_GPump3_R"); } }

        internal static global::System.Drawing.Bitmap ANI_GPump4_L { get { return GetBitmap("ANI_GPump4_L"); } }

        internal static global::System.Drawing.Bitmap ANI_GPump4_R { get { return GetBitmap("ANI_GPump4_R"); } }

        internal static global::System.Drawing.Bitmap ANI_Gate { get { return GetBitmap("ANI_Gate"); } }

        internal static global::System.Drawing.Bitmap ANI_Heater { get { return GetBitmap("ANI_Heater"); } }

        internal static global::System.Drawing.Bitmap ANI_Heater1 { get { return GetBitmap("ANI_Heater1"); } }

        internal static global::System.Drawing.Bitmap ANI_Heater2 { get { return GetBitmap("ANI_Heater2"); } }

        internal static global::System.Drawing.Bitmap ANI_Heater3 { get { return GetBitmap("ANI_Heater3"); } }

        internal static global::System.Drawing.Bitmap ANI_Heater4 { get { return GetBitmap("ANI_Heater4"); } }

        internal static global::System.Drawing.Bitmap ANI_Horizontal { get { return GetBitmap("ANI_Horizontal"); } }

        internal static global::System.Drawing.Bitmap ANI_Horizontal1 { get { return GetBitmap("ANI_Horizontal1"); } }

        internal static global::System.Drawing.Bitmap ANI_Horizontal2 { get { return GetBitmap("ANI_Horizontal2"); } }

        internal static global::System.Drawing.Bitmap ANI_Horizontal3 { get { return GetBitmap("ANI_Horizontal3"); } }

        internal static global::System.Drawing.Bitmap ANI_Horizontal4 { get { return GetBitmap("ANI_Horizontal4"); } }

        internal static global::System.Drawing.Bitmap ANI_Horizontal5 { get { return GetBitmap("ANI_Horizontal5"); } }

        internal static global::System.Drawing.Bitmap ANI_LMixMotor { get { return GetBitmap("ANI_LMixMotor"); } }

        internal static global::System.Drawing.Bitmap ANI_LMixer { get { return GetBitmap("ANI_LMixer"); } }

        internal static global::System.Drawing.Bitmap ANI_Lamp0 { get { return GetBitmap("ANI_Lamp0"); } }

        internal static global::System.Drawing.Bitmap ANI_Lamp1 { get { return GetBitmap("ANI_Lamp1"); } }

        internal static global::System.Drawing.Bitmap ANI_Lamp2 { get { return GetBitmap("ANI_Lamp2"); } }

        internal static global::System.Drawing.Bitmap ANI_Left { get { return GetBitmap("ANI_Left"); } }

        internal static global::System.Drawing.Bitmap ANI_LsVV_D { get { return GetBitmap("ANI_LsVV_D"); } }

        internal static global::System.Drawing.Bitmap ANI_LsVV_L { get { return GetBitmap("ANI_LsVV_L"); } }

        internal static global::System.Drawing.Bitmap ANI_LsVV_R { get { return GetBitmap("ANI_LsVV_R"); } }

        internal static global::System.Drawing.Bitmap ANI_LsVV_U { get { return GetBitmap("ANI_LsVV_U"); } }

        internal static global::System.Drawing.Bitmap ANI_Mixer2 { get { return GetBitmap("ANI_Mixer2"); } }

        internal static global::System.Drawing.Bitmap ANI_Motor2 { get { return GetBitmap("ANI_Motor2"); } }

        internal static global::System.Drawing.Bitmap ANI_OPKey { get { return GetBitmap("ANI_OPKey"); } }

        internal static global::System.Drawing.Bitmap ANI_PowerDamper2 { get { return GetBitmap("ANI_PowerDamper2"); } }

        internal static global::System.Drawing.Bitmap ANI_PowerDamper3 { get { return GetBitmap("ANI_PowerDamper3"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump1_L { get { return GetBitmap("ANI_Pump1_L"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump1_R { get { return GetBitmap("ANI_Pump1_R"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump2_L { get { return GetBitmap("ANI_Pump2_L"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump2_R { get { return GetBitmap("ANI_Pump2_R"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump3_L { get { return GetBitmap("ANI_Pump3_L"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump3_R { get { return GetBitmap("ANI_Pump3_R"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump4_L { get { return GetBitmap("ANI_Pump4_L"); } }

        internal static global::System.Drawing.Bitmap ANI_Pump4_R { get { return GetBitmap("ANI_Pump4_R"); } }

        internal static global::System.Drawing.Bitmap ANI_RMixMotor { get { return GetBitmap("ANI_RMixMotor"); } }

        internal static global::System.Drawing.Bitmap ANI_RMixer { get { return GetBitmap("ANI_RMixer"); } }

        internal static global::System.Drawing.Bitmap ANI_Right { get { return GetBitmap("ANI_Right"); } }

        internal static global::System.Drawing.Bitmap ANI_Rotary { get { return GetBitmap("ANI_Rotary"); } }

        internal static global::System.Drawing.Bitmap ANI_SC { get { return GetBitmap("ANI_SC"); } }

        internal static global::System.Drawing.Bitmap ANI_SC1_LMove { get { return GetBitmap("ANI_SC1_LMove"); } }

        internal static global::System.Drawing.Bitmap ANI_SC1_RMove { get { return GetBitmap("ANI_SC1_RMove"); } }

        internal static global::System.Drawing.Bitmap ANI_SC2 { get { return GetBitmap("ANI_SC2"); } }

        internal static global::System.Drawing.Bitmap ANI_SC2_LMove { get { return GetBitmap("ANI_SC2_LMove"); } }

        internal static global::System.Drawing.Bitmap ANI_SC2_RMove { get { return GetBitmap("ANI_SC2_RMove"); } }

        internal static global::System.Drawing.Bitmap ANI_SC3_LMove { get { return GetBitmap("ANI_SC3_LMove"); } }

        internal static global::System.Drawing.Bitmap ANI_SC3_RMove { get { return GetBitmap("ANI_SC3_RMove"); } }

        internal static global::System.Drawing.Bitmap ANI_SWITCH001 { get { return GetBitmap("ANI_SWITCH001"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant { get { return GetBitmap("ANI_Slant"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant1 { get { return GetBitmap("ANI_Slant1"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant10 { get { return GetBitmap("ANI_Slant10"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant11 { get { return GetBitmap("ANI_Slant11"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant12 { get { return GetBitmap("ANI_Slant12"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant13 { get { return GetBitmap("ANI_Slant13"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant14 { get { return GetBitmap("ANI_Slant14"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant15 { get { return GetBitmap("ANI_Slant15"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant16 { get { return GetBitmap("ANI_Slant16"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant17 { get { return GetBitmap("ANI_Slant17"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant18 { get { return GetBitmap("ANI_Slant18"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant19 { get { return GetBitmap("ANI_Slant19"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant2 { get { return GetBitmap("ANI_Slant2"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant20 { get { return GetBitmap("ANI_Slant20"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant3 { get { return GetBitmap("ANI_Slant3"); } }

        internal static global::System.Drawing.Bitmap ANI_Slant4 { get { return GetBitmap("ANI_Slant4"); } }

        internal static global::System.Drawing.Bitmap ANI_TGate { get { return GetBitmap("ANI_TGate"); } }

        internal static global::System.Drawing.Bitmap ANI_TGateDisc { get { return GetBitmap("ANI_TGateDisc"); } }

        internal static global::System.Drawing.Bitmap ANI_TGateLVB { get { return GetBitmap("ANI_TGateLVB"); } }

        internal static global::System.Drawing.Bitmap ANI_TGateRVB { get { return GetBitmap("ANI_TGateRVB"); } }

        internal static global::System.Drawing.Bitmap ANI_Toggle { get { return GetBitmap("ANI_Toggle"); } }

        internal static global::System.Drawing.Bitmap ANI_Trolley { get { return GetBitmap("ANI_Trolley"); } }

        internal static global::System.Drawing.Bitmap ANI_Up1 { get { return GetBitmap("ANI_Up1"); } }

        internal static global::System.Drawing.Bitmap ANI_VIbScreen1 { get { return GetBitmap("ANI_VIbScreen1"); } }

        internal static global::System.Drawing.Bitmap ANI_Valve { get { return GetBitmap("ANI_Valve"); } }

        internal static global::System.Drawing.Bitmap ANI_Valve1 { get { return GetBitmap("ANI_Valve1"); } }

        internal static global::System.Drawing.Bitmap ANI_Valve10 { get { return GetBitmap("ANI_Valve10"); } }

        internal static global::System.Drawing.Bitmap ANI_Wash { get { return GetBitmap("ANI_Wash"); } }

        internal static global::System.Drawing.Bitmap ANI_Wash_L { get { return GetBitmap("ANI_Wash_L"); } }

        internal static global::System.Drawing.Bitmap ANI_Wash_R { get { return GetBitmap("ANI_Wash_R"); } }

        internal static global::System.Drawing.Bitmap ANI_Wash_U { get { return GetBitmap("ANI_Wash_U"); } }

        internal static global::System.Drawing.Bitmap A_LsVV_D { get { return GetBitmap("A_LsVV_D"); } }

        internal static global::System.Drawing.Bitmap A_LsVV_L { get { return GetBitmap("A_LsVV_L"); } }

        internal static global::System.Drawing.Bitmap A_LsVV_R { get { return GetBitmap("A_LsVV_R"); } }

        internal static global::System.Drawing.Bitmap A_LsVV_U { get { return GetBitmap("A_LsVV_U"); } }

        internal static global::System.Drawing.Bitmap Agitator { get { return GetBitmap("Agitator"); } }

        internal static global::System.Drawing.Bitmap Alarm10 { get { return GetBitmap("Alarm10"); } }

        internal static global::System.Drawing.Bitmap Auto { get { return GetBitmap("Auto"); } }

        internal static global::System.Drawing.Bitmap BE { get { return GetBitmap("BE"); } }

        internal static global::System.Drawing.Bitmap BE10 { get { return GetBitmap("BE10"); } }

        internal static global::System.Drawing.Bitmap BE11 { get { return GetBitmap("BE11"); } }

        internal static global::System.IO.UnmanagedMemoryStream Beep1 { get { return ResourceManager.GetStream("Beep1", resourceCulture); } }

        internal static global::System.IO.UnmanagedMemoryStream Beep2 { get { return ResourceManager.GetStream("Beep2", resourceCulture); } }

        internal static global::System.IO.UnmanagedMemoryStream Beep3 { get { return ResourceManager.GetStream("Beep3", resourceCulture); } }

        internal static global::System.IO.UnmanagedMemoryStream Bell_1 { get { return ResourceManager.GetStream("Bell_1", resourceCulture); } }

        internal static global::System.Drawing.Bitmap Bin100Disc { get { return GetBitmap("Bin100Disc"); } }

        internal static global::System.Drawing.Bitmap Bin90Disc { get { return GetBitmap("Bin90Disc"); } }

        internal static global::System.Drawing.Bitmap BinDisc { get { return GetBitmap("BinDisc"); } }

        internal static global::System.Drawing.Bitmap BinDisc1 { get { return GetBitmap("BinDisc1"); } }

        internal static global::System.Drawing.Bitmap Blower { get { return GetBitmap("Blower"); } }

        internal static global::System.Drawing.Bitmap Blower10 { get { return GetBitmap("Blower10"); } }

        internal static global::System.Drawing.Bitmap Btn { get { return GetBitmap("Btn"); } }

        internal static global::System.Drawing.Bitmap Btn1 { get { return GetBitmap("Btn1"); } }

        internal static global::System.Drawing.Bitmap Btn2 { get { return GetBitmap("Btn2"); } }

        internal static global::System.Drawing.Bitmap BtnDisc { get { return GetBitmap("BtnDisc"); } }

        internal static global::System.Drawing.Bitmap BtnDisc1 { get { return GetBitmap("BtnDisc1"); } }

        internal static global::System.Drawing.Bitmap Button { get { return GetBitmap("Button"); } }

        internal static global::System.Drawing.Bitmap Checked { get { return GetBitmap("Checked"); } }

        internal static global::System.Drawing.Bitmap Comp1 { get { return GetBitmap("Comp1"); } }

        internal static global::System.Drawing.Bitmap Comp2 { get { return GetBitmap("Comp2"); } }

        internal static global::System.Drawing.Bitmap Comp3 { get { return GetBitmap("Comp3"); } }

        internal static global::System.Drawing.Bitmap Dryer { get { return GetBitmap("Dryer"); } }

        internal static global::System.Drawing.Bitmap DustCol { get { return GetBitmap("DustCol"); } }

        internal static global::System.Drawing.Bitmap FW { get { return GetBitmap("FW"); } }

        internal static global::System.Drawing.Bitmap GPump3_L { get { return GetBitmap("GPump3_L"); } }

        internal static global::System.Drawing.Bitmap GPump3_R { get { return GetBitmap("GPump3_R"); } }

        internal static global::System.Drawing.Bitmap GPump4_L { get { return GetBitmap("GPump4_L"); } }

        internal static global::System.Drawing.Bitmap GPump4_R { get { return GetBitmap("GPump4_R"); } }

        internal static global::System.Drawing.Bitmap Gate { get { return GetBitmap("Gate"); } }

        internal static global::System.Drawing.Bitmap Heater { get { return GetBitmap("Heater"); } }

        internal static global::System.Drawing.Bitmap Heater1 { get { return GetBitmap("Heater1"); } }

        internal static global::System.Drawing.Bitmap Heater2 { get { return GetBitmap("Heater2"); } }

        internal static global::System.Drawing.Bitmap Heater3 { get { return GetBitmap("Heater3"); } }

        internal static global::System.Drawing.Bitmap Heater4 { get { return GetBitmap("Heater4"); } }

        internal static global::System.Drawing.Bitmap Horizontal { get { return GetBitmap("Horizontal"); } }

        internal static global::System.Drawing.Bitmap Horizontal1 { get { return GetBitmap("Horizontal1"); } }

        internal static global::System.Drawing.Bitmap Horizontal2 { get { return GetBitmap("Horizontal2"); } }

        internal static global::System.Drawing.Bitmap Horizontal3 { get { return GetBitmap("Horizontal3"); } }

        internal static global::System.Drawing.Bitmap Horizontal4 { get { return GetBitmap("Horizontal4"); } }

        internal static global::System.Drawing.Bitmap Horizontal5 { get { return GetBitmap("Horizontal5"); } }

        internal static global::System.Drawing.Bitmap Inside_MCC { get { return GetBitmap("Inside_MCC"); } }

        internal static global::System.Drawing.Bitmap LMixMotor { get { return GetBitmap("LMixMotor"); } }

        internal static global::System.Drawing.Bitmap LMixer { get { return GetBitmap("LMixer"); } }

        internal static global::System.Drawing.Bitmap Lamp0 { get { return GetBitmap("Lamp0"); } }

        internal static global::System.Drawing.Bitmap Lamp1 { get { return GetBitmap("Lamp1"); } }

        internal static global::System.Drawing.Bitmap Lamp2 { get { return GetBitmap("Lamp2"); } }

        internal static global::System.Drawing.Bitmap LsVV_D { get { return GetBitmap("LsVV_D"); } }

        internal static global::System.Drawing.Bitmap LsVV_L { get { return GetBitmap("LsVV_L"); } }

        internal static global::System.Drawing.Bitmap LsVV_R { get { return GetBitmap("LsVV_R"); } }

        internal static global::System.Drawing.Bitmap LsVV_U { get { return GetBitmap("LsVV_U"); } }

        internal static global::System.Drawing.Bitmap Mixer2 { get { return GetBitmap("Mixer2"); } }

        internal static global::System.Drawing.Bitmap Motor2 { get { return GetBitmap("Motor2"); } }

        internal static global::System.Drawing.Bitmap OPKey { get { return GetBitmap("OPKey"); } }

        internal static global::System.Drawing.Bitmap PowerDamper2 { get { return GetBitmap("PowerDamper2"); } }

        internal static global::System.Drawing.Bitmap PowerDamper3 { get { return GetBitmap("PowerDamper3"); } }

        internal static global::System.Drawing.Bitmap Pump1_L { get { return GetBitmap("Pump1_L"); } }

        internal static global::System.Drawing.Bitmap Pump1_R { get { return GetBitmap("Pump1_R"); } }

        internal static global::System.Drawing.Bitmap Pump2_L { get { return GetBitmap("Pump2_L"); } }

        internal static global::System.Drawing.Bitmap Pump2_R { get { return GetBitmap("Pump2_R"); } }

        internal static global::System.Drawing.Bitmap Pump3_L { get { return GetBitmap("Pump3_L"); } }

        internal static global::System.Drawing.Bitmap Pump3_R { get { return GetBitmap("Pump3_R"); } }

        internal static global::System.Drawing.Bitmap Pump4_L { get { return GetBitmap("Pump4_L"); } }

        internal static global::System.Drawing.Bitmap Pump4_R { get { return GetBitmap("Pump4_R"); } }

        internal static global::System.Drawing.Bitmap RMixMotor { get { return GetBitmap("RMixMotor"); } }

        internal static global::System.Drawing.Bitmap RMixer { get { return GetBitmap("RMixer"); } }

        internal static global::System.Drawing.Bitmap RV { get { return GetBitmap("RV"); } }

        internal static global::System.Drawing.Bitmap Rotary { get { return GetBitmap("Rotary"); } }

        internal static global::System.Drawing.Bitmap SC { get { return GetBitmap("SC"); } }

        internal static global::System.Drawing.Bitmap SC1_LMove { get { return GetBitmap("SC1_LMove"); } }

        internal static global::System.Drawing.Bitmap SC1_RMove { get { return GetBitmap("SC1_RMove"); } }

        internal static global::System.Drawing.Bitmap SC2 { get { return GetBitmap("SC2"); } }

        internal static global::System.Drawing.Bitmap SC2_LMove { get { return GetBitmap("SC2_LMove"); } }

        internal static global::System.Drawing.Bitmap SC2_RMove { get { return GetBitmap("SC2_RMove"); } }

        internal static global::System.Drawing.Bitmap SC3_LMove { get { return GetBitmap("SC3_LMove"); } }

        internal static global::System.Drawing.Bitmap SC3_RMove { get { return GetBitmap("SC3_RMove"); } }

        internal static global::System.Drawing.Bitmap SWITCH001 { get { return GetBitmap("SWITCH001"); } }

        internal static global::System.Drawing.Bitmap Slant { get { return GetBitmap("Slant"); } }

        internal static global::System.Drawing.Bitmap Slant1 { get { return GetBitmap("Slant1"); } }

        internal static global::System.Drawing.Bitmap Slant10 { get { return GetBitmap("Slant10"); } }

        internal static global::System.Drawing.Bitmap Slant11 { get { return GetBitmap("Slant11"); } }

        internal static global::System.Drawing.Bitmap Slant12 { get { return GetBitmap("Slant12"); } }

        internal static global::System.Drawing.Bitmap Slant13 { get { return GetBitmap("Slant13"); } }

        internal static global::System.Drawing.Bitmap Slant14 { get { return GetBitmap("Slant14"); } }

        internal static global::System.Drawing.Bitmap Slant15 { get { return GetBitmap("Slant15"); } }

        internal static global::System.Drawing.Bitmap Slant16 { get { return GetBitmap("Slant16"); } }

        internal static global::System.Drawing.Bitmap Slant17 { get { return GetBitmap("Slant17"); } }

        internal static global::System.Drawing.Bitmap Slant18 { get { return GetBitmap("Slant18"); } }

        internal static global::System.Drawing.Bitmap Slant19 { get { return GetBitmap("Slant19"); } }

        internal static global::System.Drawing.Bitmap Slant2 { get { return GetBitmap("Slant2"); } }

        internal static global::System.Drawing.Bitmap Slant20 { get { return GetBitmap("Slant20"); } }

        internal static global::System.Drawing.Bitmap Slant3 { get { return GetBitmap("Slant3"); } }

        internal static global::System.Drawing.Bitmap Slant4 { get { return GetBitmap("Slant4"); } }

        internal static global::System.Drawing.Bitmap TGate { get { return GetBitmap("TGate"); } }

        internal static global::System.Drawing.Bitmap TGateDisc { get { return GetBitmap("TGateDisc"); } }

        internal static global::System.Drawing.Bitmap TGateLVB { get { return GetBitmap("TGateLVB"); } }

        internal static global::System.Drawing.Bitmap TGateRVB { get { return GetBitmap("TGateRVB"); } }

        internal static global::System.Drawing.Bitmap TRIP_Agitator { get { return GetBitmap("TRIP_Agitator"); } }

        internal static global::System.Drawing.Bitmap TRIP_BE { get { return GetBitmap("TRIP_BE"); } }

        internal static global::System.Drawing.Bitmap TRIP_BE10 { get { return GetBitmap("TRIP_BE10"); } }

        internal static global::System.Drawing.Bitmap TRIP_Blower { get { return GetBitmap("TRIP_Blower"); } }

        internal static global::System.Drawing.Bitmap TRIP_Blower10 { get { return GetBitmap("TRIP_Blower10"); } }

        internal static global::System.Drawing.Bitmap TRIP_Comp1 { get { return GetBitmap("TRIP_Comp1"); } }

        internal static global::System.Drawing.Bitmap TRIP_Comp2 { get { return GetBitmap("TRIP_Comp2"); } }

        internal static global::System.Drawing.Bitmap TRIP_Comp3 { get { return GetBitmap("TRIP_Comp3"); } }

        internal static global::System.Drawing.Bitmap TRIP_GPump3_L { get { return GetBitmap("TRIP_GPump3_L"); } }

        internal static global::System.Drawing.Bitmap TRIP_GPump3_R { get { return GetBitmap("TRIP_GPump3_R"); } }

        internal static global::System.Drawing.Bitmap TRIP_GPump4_L { get { return GetBitmap("TRIP_GPump4_L"); } }

        internal static global::System.Drawing.Bitmap TRIP_GPump4_R { get { return GetBitmap("TRIP_GPump4_R"); } }

        internal static global::System.Drawing.Bitmap TRIP_Horizontal { get { return GetBitmap("TRIP_Horizontal"); } }

        internal static global::System.Drawing.Bitmap TRIP_Horizontal1 { get { return GetBitmap("TRIP_Horizontal1"); } }

        internal static global::System.Drawing.Bitmap TRIP_Horizontal2 { get { return GetBitmap("TRIP_Horizontal2"); } }

        internal static global::System.Drawing.Bitmap TRIP_LMixMotor { get { return GetBitmap("TRIP_LMixMotor"); } }

        internal static global::System.Drawing.Bitmap TRIP_Lamp0 { get { return GetBitmap("TRIP_Lamp0"); } }

        internal static global::System.Drawing.Bitmap TRIP_Lamp1 { get { return GetBitmap("TRIP_Lamp1"); } }

        internal static global::System.Drawing.Bitmap TRIP_Lamp2 { get { return GetBitmap("TRIP_Lamp2"); } }

        internal static global::System.Drawing.Bitmap TRIP_Motor2 { get { return GetBitmap("TRIP_Motor2"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump1_L { get { return GetBitmap("TRIP_Pump1_L"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump1_R { get { return GetBitmap("TRIP_Pump1_R"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump2_L { get { return GetBitmap("TRIP_Pump2_L"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump2_R { get { return GetBitmap("TRIP_Pump2_R"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump3_L { get { return GetBitmap("TRIP_Pump3_L"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump3_R { get { return GetBitmap("TRIP_Pump3_R"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump4_L { get { return GetBitmap("TRIP_Pump4_L"); } }

        internal static global::System.Drawing.Bitmap TRIP_Pump4_R { get { return GetBitmap("TRIP_Pump4_R"); } }

        internal static global::System.Drawing.Bitmap TRIP_RMixMotor { get { return GetBitmap("TRIP_RMixMotor"); } }

        internal static global::System.Drawing.Bitmap TRIP_Rotary { get { return GetBitmap("TRIP_Rotary"); } }

        internal static global::System.Drawing.Bitmap TRIP_SC { get { return GetBitmap("TRIP_SC"); } }

        internal static global::System.Drawing.Bitmap TRIP_SC1_LMove { get { return GetBitmap("TRIP_SC1_LMove"); } }

        internal static global::System.Drawing.Bitmap TRIP_SC1_RMove { get { return GetBitmap("TRIP_SC1_RMove"); } }

        internal static global::System.Drawing.Bitmap TRIP_SC2 { get { return GetBitmap("TRIP_SC2"); } }

        internal static global::System.Drawing.Bitmap TRIP_SC2_LMove { get { return GetBitmap("TRIP_SC2_LMove"); } }

        internal static global::System.Drawing.Bitmap TRIP_SC2_RMove { get { return GetBitmap("TRIP_SC2_RMove"); } }

        internal static global::System.Drawing.Bitmap TRIP_Slant { get { return GetBitmap("TRIP_Slant"); } }

        internal static global::System.Drawing.Bitmap TRIP_Slant1 { get { return GetBitmap("TRIP_Slant1"); } }

        internal static global::System.Drawing.Bitmap TRIP_Slant10 { get { return GetBitmap("TRIP_Slant10"); } }

        internal static global::System.Drawing.Bitmap TRIP_Slant2 { get { return GetBitmap("TRIP_Slant2"); } }

        internal static global::System.Drawing.Bitmap TRIP_Slant3 { get { return GetBitmap("TRIP_Slant3"); } }

        internal static global::System.Drawing.Bitmap TRIP_Slant4 { get { return GetBitmap("TRIP_Slant4"); } }

        internal static global::System.Drawing.Bitmap TRIP_TurnHead { get { return GetBitmap("TRIP_TurnHead"); } }

        internal static global::System.Drawing.Bitmap TRIP_TurnHead5 { get { return GetBitmap("TRIP_TurnHead5"); } }

        internal static global::System.Drawing.Bitmap TRIP_VIbScreen1 { get { return GetBitmap("TRIP_VIbScreen1"); } }

        internal static global::System.Drawing.Bitmap Toggle { get { return GetBitmap("Toggle"); } }

        internal static global::System.Drawing.Bitmap Trolley { get { return GetBitmap("Trolley"); } }

        internal static global::System.Drawing.Bitmap VIbScreen1 { get { return GetBitmap("VIbScreen1"); } }

        internal static global::System.Drawing.Bitmap Valve { get { return GetBitmap("Valve"); } }

        internal static global::System.Drawing.Bitmap Valve1 { get { return GetBitmap("Valve1"); } }

        internal static global::System.Drawing.Bitmap Valve10 { get { return GetBitmap("Valve10"); } }

        internal static global::System.Drawing.Bitmap Wash { get { return GetBitmap("Wash"); } }

        internal static global::System.Drawing.Bitmap Wash_L { get { return GetBitmap("Wash_L"); } }

        internal static global::System.Drawing.Bitmap Wash_R { get { return GetBitmap("Wash_R"); } }

        internal static global::System.Drawing.Bitmap Wash_U { get { return GetBitmap("Wash_U"); } }

        internal static global::System.IO.UnmanagedMemoryStream tada { get { return ResourceManager.GetStream("tada", resourceCulture); } }

        internal static global::System.Drawing.Bitmap test { get { return GetBitmap("test"); } }
    }
}
