namespace AutoUpdate.Scripts
{
    /// <summary>
    /// One entry of the Manifests list in an update-check reply.
    /// </summary>
    public class Manifests
    {
    }
}
