namespace VelroVel
{
    /// <summary>
    /// Type of the overlay position fields in Options; nothing reads or sets a member of it yet.
    /// </summary>
    public class LocationAdjust
    {
    }
}
