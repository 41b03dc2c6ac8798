/*
 * Holds the single EventManager that the game reaches through a static field.
 */
namespace ZalmeNo
{
    public static class Model
    {
        public static readonly EventManager EventManager = new EventManager();
    }
}
