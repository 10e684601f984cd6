/// <summary>
/// AdBanner adds this id as a test device whenever Debug.isDebugBuild is true.
/// </summary>
public class AdCommon {
    //テストデバイスID(設定)
    public static string DeviceIdForAdmob = "SIMULATOR";
}
