/// <summary>
/// HUD sobe se pale i gase isto kao 3D sobe, po istom indeksu.
/// </summary>
public class KontrolaEkranaHUD : KontrolaEkrana3D
{
}
