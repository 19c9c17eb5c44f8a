// Adds no members. Its type gives the menu's play button its own mediator.
public class PlayBtnView : ButtonView
{
}
