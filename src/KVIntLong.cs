/// <summary>
/// Closes the generic KV over int keys and long values, with no added members.
/// </summary>
public class KVIntLong : KV<int, long>
{
}
