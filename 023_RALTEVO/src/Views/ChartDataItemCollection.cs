/*
 * A rolling chart series that starts with 1000 points of value 0 and empty labels. AddValue
 * removes the oldest point once the series is full and appends the new value, labelled with a
 * running counter, so the count stays at 1000.
 */
using System.Collections.ObjectModel;

namespace RALTEVO.Views
{
    public class ChartDataItemCollection : ObservableCollection<ChartDataItem>
    {
        private int m_nMaxPoints;
        private int m_nIndex = 0;

        public ChartDataItemCollection()
        {
            GenerateData(0, 1000);
        }

        private void GenerateData(float fValue, int nPoints)
        {
            m_nMaxPoints = nPoints;
            for (int nIndex = 0; nIndex < m_nMaxPoints; nIndex++)
            {
                Add(new ChartDataItem() { strX_Axis = "", fY_Axis = fValue });
            }
        }

        public void AddValue(float fValue)
        {
            m_nIndex++;    //되돌아 가지 않고 계속 증가

            //추가하고 000제거하여 그리기
            if (Count >= m_nMaxPoints)
                RemoveAt(0);
            // After the constructor's 1000 points, the first call removes one point and adds a
            // point labelled "1".
            Add(new ChartDataItem() { strX_Axis = m_nIndex.ToString(), fY_Axis = fValue });
        }
    }
}
