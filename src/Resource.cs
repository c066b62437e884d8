namespace CynoTo;

public partial class Resource
{
}
