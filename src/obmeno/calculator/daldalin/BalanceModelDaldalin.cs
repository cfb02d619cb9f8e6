/*
 * Holds a balance DataTable alongside a PPCalculatorDaldalin. Both are plain get/set properties
 * with no validation, and both start null.
 */
using System.Data;

namespace obmeno.calculator.daldalin
{
    public class BalanceModelDaldalin
    {
        private DataTable m_table;
        private PPCalculatorDaldalin m_ppCalculator;

        public DataTable balTable { get => m_table; set => m_table = value; }
        public PPCalculatorDaldalin ppCalculator { get => m_ppCalculator; set => m_ppCalculator = value; }
    }
}
