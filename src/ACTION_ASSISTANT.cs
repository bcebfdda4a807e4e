/// <summary>
/// Assistant lifecycle actions with explicit values 1 to 5; zero is unnamed.
/// </summary>
public enum ACTION_ASSISTANT
{
    START = 1,
    RESUME = 2,
    RESTART = 3,
    PAUSEU = 4,
    DESTROY = 5,
}
