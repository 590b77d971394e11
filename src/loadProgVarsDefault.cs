/*
 * Rebuilds the shared program list as MaxNumberOfPrograms identical entries, each with fixed
 * starting values for every field.
 */
namespace MaxTool
{
    public class loadProgVarsDefault
    {
        public static void Load()
        {
            // Clearing first means repeated calls leave exactly MaxNumberOfPrograms entries rather
            // than adding to the list.
            datas.ProgVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfPrograms; i++)
            {
                // Every field is set explicitly. Nr, both addresses, both conditions and _24 to
                // _31 get 0xff, H_S and H_P get 25, and the rest, including _32, get 0.
                progVar p = new progVar
                {
                    Nr = 0xff,
                    Adres_S = 0xff,
                    Uitgang_S = 0,
                    Actie_S = 0,
                    H_S = 25,
                    M_S = 0,
                    Lm_S = 0,
                    Lp_S = 0,
                    Tot = 0,
                    Day = 0,
                    Mo = 0,
                    Year = 0,
                    Adres_P = 0xff,
                    Uitgang_P = 0,
                    Actie_P = 0,
                    H_P = 25,
                    M_P = 0,
                    Lm_P = 0,
                    Lp_P = 0,
                    DW = 0,
                    On = 0,
                    Cond_S = 0xff,
                    Cond_P = 0xff,
                    _24 = 0xff,
                    _25 = 0xff,
                    _26 = 0xff,
                    _27 = 0xff,
                    _28 = 0xff,
                    _29 = 0xff,
                    _30 = 0xff,
                    _31 = 0xff,
                    _32 = 0,
                };
                datas.ProgVars.Add(p);
            }
        }

    }
}
