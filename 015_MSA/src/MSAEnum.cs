/*
 * Selects how ShuntUncer computes its power-coefficient component; Direct and Indirect alias the
 * same two values.
 */
namespace MSA
{
    public class MSAEnum
    {
        public enum ePowerFactor
        {
            directMethod,              //直接方法
            FactorCoefficientMethod,   //功率系数方法
            Direct = directMethod,                   // the names 023 uses
            Indirect = FactorCoefficientMethod,
        }
    }
}
