using Assets._Scripts.Utils;

namespace Assets._Scripts.Entities.Arena
{
    public class Arena : League
    {
        public Arena()
        {
        }

        public override string getLeagueString()
        {
            if (Leagueid > 0)
            {
                return string.Format(I2.Loc.ScriptLocalization.Arena.arenax, Leagueid);
            }

            return I2.Loc.ScriptLocalization.Arena.trainingcamp;
        }
    }
}
