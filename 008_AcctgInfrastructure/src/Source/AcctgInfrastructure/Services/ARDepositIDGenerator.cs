/*
 * Produces deposit ids of "SPS" plus a seven-digit, zero-padded per-instance counter, so the first
 * id is SPS0000001 and the counter wraps to SPS0000000 after SPS9999999.
 */
namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// This class generates new deposit ids in SPSddddddd format.
    /// </summary>
    internal class ARDepositIDGenerator {
        private string _depositIDPrefix = "SPS";
        private int _depositIDIncrement;
        private int _maxIncrement = 9999999;
        
        public string GenerateNextID()
        {
            _depositIDIncrement++;
            if (_depositIDIncrement > _maxIncrement)
            {
                _depositIDIncrement = 0;
            }

            return _depositIDPrefix + _depositIDIncrement.ToString("D7");
        }
    }
}
