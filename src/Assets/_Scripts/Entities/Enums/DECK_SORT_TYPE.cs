namespace Assets._Scripts.Entities.Enums
{
    public enum DECK_SORT_TYPE
    {
        ARENA,
        ELIXIR,
        RARITY
    }
}
