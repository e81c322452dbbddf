/*
 * Wraps one racing-line segment view model. The segment's raw length, radius parts, correction and
 * displacement are read straight from the wrapped segment. Start and end points, angles, centre,
 * length, track position and validity are plain fields that other code fills and reads through
 * get/set pairs. The type is copied from SegmentType at construction and decides how the radius is
 * read. CalculateRadius combines the raw parts into a scaled radius and stores it, while the
 * direction tests read the raw values directly. With a null segment the type stays 0.
 */
using System;
using System.Windows;
using ArgTrack.Features.TrackEditing.RacingLine;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// A shape suited to the AI. For legacy ArGame AI compatibility
    /// </summary>
    public class ComputerCarLineLayoutData
    {
        private BestLineSegmentViewModel _ccLine;
        protected int m_nType;		// 0=center 1=short segment 2=long segment
        protected int m_nTlu;
        private double m_dRadius;
        private double m_dPosXStart;
        private double m_dPosYStart;
        private double m_dPosXEnd;
        private double m_dPosYEnd;
        private double m_dPosXCenter;
        private double m_dPosYCenter;
        private double m_dAngleStart;
        private double m_dAngleEnd;
        private double m_dLength;
        private double m_dS;   // normalized track position, [0;1]
        private ComputerCarLineLayoutData m_segShift;
        private bool m_bValid;

        /// <summary>
        /// A raw radius is divided by 128 to give the computed radius.
        /// </summary>
        private static double s_dRADIUS_SCALE = 1.0 / 128;

        public ComputerCarLineLayoutData(BestLineSegmentViewModel ccLine)
        {
            _ccLine = ccLine;

            if (_ccLine != null)
            {
                setType((int)ccLine.SegmentType);
            }
        }

        /// <summary>
        /// Returns the scaled radius and also stores it, so getRadius returns it afterwards. The
        /// type is tested as bit flags 64 and 128 as well as for the value 2.
        /// </summary>
        public double CalculateRadius()
        {
            double dRadius;

            // With flag 64, or for a type 2 (long) segment, the radius is a 32-bit value split over
            // two shorts. A negative low part is masked to its unsigned 16 bits first. For example,
            // High 1 and Low -1 give 65536 + 65535 = 131071 raw units.
            if ((getType() & 64) != 0 || getType() == 2)
            {
                int tmp = LowRadius;
                if (tmp < 0)
                {
                    tmp &= 0xFFFF;
                }

                dRadius = (HighRadius << 16) + tmp;
            }
            else if ((getType() & 128) != 0)
            {
                dRadius = Radius;
            }
            else
            {
                dRadius = Radius;
            }

            // A raw Radius of 256 becomes 2.0, and the split value 131071 becomes about 1023.99. A
            // negative high part gives a negative total: High -1 and Low 0 give -65536, which
            // scales to -512.
            dRadius *= s_dRADIUS_SCALE;

            setRadius(dRadius);

            return dRadius;
        }

        public void Calculate() { }

        /// <summary>
        /// Only types 0, 1 and 2 are handled. Any other value, including a type that carries flag
        /// 64 or 128, throws ArgumentOutOfRangeException, and so do turnsRight and turnsLeft.
        /// </summary>
        public bool isStraight()
        {
            switch (getType())
            {
                case 0:
                    return Radius == 0;
                case 1:
                    return Radius == 0;
                case 2:
                    return (LowRadius == 0 && HighRadius == 0);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A positive radius means a right turn. A zero radius returns false here as well.
        /// </summary>
        public bool turnsRight()
        {
            switch (getType())
            {
                case 0:
                    return Radius > 0;
                case 1:
                    return Radius > 0;
                case 2:
                    // For type 2 the direction comes from the sign of the whole split radius.
                    return (HighRadius << 16) + (LowRadius & 0xFFFF) > 0;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public bool turnsLeft()
        {
            // Straightness is tested first because turnsRight also returns false for a zero
            // radius, which would otherwise read as a left turn.
            if (isStraight())
            {
                return false;
            }

            return !turnsRight();
        }

        /// <summary>
        /// These properties read the wrapped segment on every access, so they reflect later edits
        /// to it.
        /// </summary>
        public byte Length
        {
            get { return _ccLine.Length; }
        }
        short Correction
        {
            get { return _ccLine.Correction; }
        }
        short Radius
        {
            get { return _ccLine.Radius; }
        }
        short HighRadius
        {
            get { return _ccLine.HighRadius; }
        }
        short LowRadius
        {
            get { return _ccLine.LowRadius; }
        }
        public short Displacement
        {
            get { return _ccLine.Displacement; }
        }

        public int getTlu()
        {
            return m_nTlu;
        }

        public void setTlu(int nTlu)
        {
            m_nTlu = nTlu;
        }

        public int getType()
        {
            return m_nType;
        }

        public void setType(int nType)
        {
            m_nType = nType;
        }

        /// <summary>
        /// The shift given to callers is the segment's raw Correction value.
        /// </summary>
        public int getShift()
        {
            return Correction;

        }

        public double getRadius()
        {
            return m_dRadius;
        }

        public void setRadius(double dRadius)
        {
            m_dRadius = dRadius;
        }

        public double getPosXStart()
        {
            return m_dPosXStart;
        }

        public void setPosXStart(double dPosXStart)
        {
            m_dPosXStart = dPosXStart;
        }

        public double getPosYStart()
        {
            return m_dPosYStart;
        }

        public void setPosYStart(double dPosYStart)
        {
            m_dPosYStart = dPosYStart;
        }

        public double getPosXEnd()
        {
            return m_dPosXEnd;
        }

        public void setPosXEnd(double dPosXEnd)
        {
            m_dPosXEnd = dPosXEnd;
        }

        public double getPosYEnd()
        {
            return m_dPosYEnd;
        }

        public void setPosYEnd(double dPosYEnd)
        {
            m_dPosYEnd = dPosYEnd;
        }

        public double getPosXCenter()
        {
            return m_dPosXCenter;
        }

        public void setPosXCenter(double dPosXCenter)
        {
            m_dPosXCenter = dPosXCenter;
        }

        public double getPosYCenter()
        {
            return m_dPosYCenter;
        }

        public void setPosYCenter(double dPosYCenter)
        {
            m_dPosYCenter = dPosYCenter;
        }

        public double getAngleStart()
        {
            return m_dAngleStart;
        }

        public void setAngleStart(double dAngleStart)
        {
            m_dAngleStart = dAngleStart;
        }

        public double getAngleEnd()
        {
            return m_dAngleEnd;
        }

        public void setAngleEnd(double dAngleEnd)
        {
            m_dAngleEnd = dAngleEnd;
        }

        public double getLength()
        {
            return m_dLength;
        }

        public void setLength(double dLength)
        {
            m_dLength = dLength;
        }

        public double getS()
        {
            return m_dS;
        }

        public void setS(double dS)
        {
            m_dS = dS;
        }

        public void setShiftSegment(ComputerCarLineLayoutData seg)
        {
            m_segShift = seg;
        }

        public ComputerCarLineLayoutData getShiftSegment()
        {
            return m_segShift;
        }

        /// <summary>
        /// Stays false until setValid is called.
        /// </summary>
        public bool isValid()
        {
            return m_bValid;
        }

        public void setValid(bool bValid)
        {
            m_bValid = bValid;
        }
    }
}
