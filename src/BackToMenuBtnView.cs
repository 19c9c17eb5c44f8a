/// <summary>
/// Button view with no members of its own, driven by the back-to-menu mediator.
/// </summary>
public class BackToMenuBtnView : ButtonView
{
}
