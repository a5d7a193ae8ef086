using System;

public static class ClsGetNow
{
    // The time now in a zone given as hours from UTC.
    public static DateTime GetNowTimeZone(string vTimeZone)
    {
        return DateTime.UtcNow.AddHours(double.Parse(vTimeZone));
    }
}
