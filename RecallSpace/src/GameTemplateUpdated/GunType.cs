namespace GameTemplateUpdated
{
    /// <summary>
    /// The weapon kinds, numbered as the shop's items.
    /// </summary>
    public class GunType
    {
        public enum GunKind
        {
            Pistol,
            MachineGun,
            RocketLauncher,
            RifleGun,
            LaserGun
        }
    }
}
