/// <summary>
/// Empty DecorLogika subclass; its saved decor and badge keys depend on imeSobe.
/// </summary>
public class DecorKupatilo : DecorLogika
{
}
