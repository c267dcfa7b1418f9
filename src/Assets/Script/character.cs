// The pets to choose from; selectionScene stores the choice as GameManager.i_selectedChar, which names char1 / char2.
public enum character
{
	character1 = 1,
	character2 = 2
}
