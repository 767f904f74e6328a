/*
 * Checks a width and a height before triangle calculations. It throws ArgumentException when they
 * are equal, or when the width matches the height times √2 within 0.0001, which is the right
 * isosceles case.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Helpers
{
    public static partial class GeometryHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsIsosceles(float baseLength, float sideLength) => Math.Abs(baseLength - sideLength * Math.Sqrt(2)) < 0.0001;

        /// <summary>
        /// Compares with exact float equality, with no tolerance.
        /// </summary>
        private static bool IsEquilateral(float a, float b, float c) => a.Equals(b) && b.Equals(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ValidateGeometryParameters(float width, float height)
        {
            if (width.Equals(height))
            {
                throw new ArgumentException("Invalid call to CalculateTriangleRadius. Width and Height cannot be equal.");
            }

            if (IsIsosceles(width, height) || IsEquilateral(width, height, height))
            {
                throw new ArgumentException(
                    "Invalid call to CalculateTriangleInnerAngles is a right triangle and will not work on this sytem at this time; parameters: w, h, h ");
            }

            if (IsEquilateral(width, height, width))
            {
                throw new ArgumentException(
                    "Invalid call to CalculateTriangleInnerAngles is a equilateral triangle and will not work on this sytem at this time; parameters: w, h, w ");
            }
        }
    }
}
