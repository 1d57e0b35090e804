/// <summary>
/// Adds nothing; loading saved decor and the new-items badge come from DecorLogika.
/// </summary>
public class DecorKuhinja : DecorLogika
{
}
