using System;

namespace Lanvitec.Core
{
    /// <summary>
    /// References commonly used constant values in an easy-to-use platform-friendly way for developers.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Represents the smallest <see cref="T:System.Double"/> value used when a <see cref="T:System.Double"/> 
        /// is considered to have a value of zero.
        /// </summary>
        public const double EpsilonD = 8.881784197001252E-16;
        /// <summary>
        /// Represents the smallest <see cref="T:System.Single"/> value used when a <see cref="T:System.Single"/> 
        /// is considered to have a value of zero.
        /// </summary>
        public const float EpsilonF = 4.768372E-07f;
        /// <summary>
        /// Represents the mathematical constant Pi halved.
        /// </summary>
        public const double HalfPI = (Constants.PI / 2.0);
        /// <summary>
        /// Represents the mathematical constant Pi.
        /// </summary>
        public const double PI = Math.PI;
        /// <summary>
        /// Represents the mathematical constant Pi squared.
        /// </summary>
        public const double SquaredPI = 9.8696044010893586;
        /// <summary>
        /// Represents the mathematical constant Pi doubled.
        /// </summary>
        public const double TwoPI = (Constants.PI * 2.0);
    }
}
