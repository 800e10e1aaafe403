namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Ways a user is logged in, as UserLogin receives them.
    /// </summary>
    public enum LOGIN
    {
        LOGIN_ADMIN = 1,
        LOGIN_OTOMATIK = 2,
        LOGIN_OGRETMEN_ADMIN = 3,
        LOGIN_OTOMATIK_LISANSSIZ = 4
    }
}
