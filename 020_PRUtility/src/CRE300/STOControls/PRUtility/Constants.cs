/*
 * Integer-backed enums for payroll pay categories, PIM codes and Aatrix FFD codes. Every member
 * has an explicit value, so stored or cast integers map to members by number rather than by
 * declaration order.
 */
namespace PRUtility
{
    namespace Constants
    {
        /// <summary>
        /// Values run from 1 to 6 with no zero member, so default(PRPayType) is 0 and matches no
        /// named value.
        /// </summary>
        public enum PRPayType : int
        {
            PR_REG_PAY = 1,
            PR_OT_PAY = 2,
            PR_OTH_PAY = 3,
            PR_REIMB_PAY = 4,
            PR_ACCR_PAY = 5,
            PR_CASH_FRG_PAY = 6
        }

        /// <summary>
        /// Values are neither contiguous nor sorted (ORTIF = 5666 sits among the 20xx codes), so
        /// renumbering any member changes which integer it stands for.
        /// </summary>
        public enum PimCode : int
        {
            CTSWH = 1006,
            MNSWH = 1022,
            NYSWH = 1031,
            WISWH = 1041,
            NYPFL = 1160,
            WAPFL = 1161,
            WAPFL_E = 1162,
            MAPFL = 1163,
            MAPFL_E = 1164,
            DCPFL_E = 1165,
            W2BOX12FF = 3328,
            W2BOX12GG = 3329,
            W2BOX12HH = 3330,
            W2BOX14 = 3401,
            CAETT_E = 2003,
            NESUIT_E = 2015,
            NVPET_E = 2021,
            NYCR = 2022,
            NYCN = 2023,
            YONKR = 2024,
            YONKN = 2025,
            ORSDI_E = 2030,
            ORSDI = 2031,
            ORTIF = 5666,
            TNJSF_E = 2036,
            MAHSA_E = 2042,
            NJFLI = 2054,
            /// <summary>
            /// NON_AATRIX is 1000000, and each member after it counts up by one from that base.
            /// </summary>
            NON_AATRIX = 1000000,
            AKSWH = 1000001,
            FLSWH = 1000002,
            NHSWH = 1000003,
            NVSWH = 1000004,
            SDSWH = 1000005,
            TNSWH = 1000006,
            TXSWH = 1000007,
            WASWH = 1000008,
            WYSWH = 1000009
        }

        /// <summary>
        /// Only four FFD codes are defined here, all in the 40xx range.
        /// </summary>
        public enum AatrixFFDCode : int
        {
            AKSOC = 4000,
            AKGEO = 4001,
            LASOC = 4029,
            INSOC = 4036
        }
    }
}
