/*
 * Two enums: one gives members explicit codes from -1 to 8, the other numbers its four members 0
 * to 3.
 */
namespace SoltaRix
{
    public enum TruancyCauses
    {
        KAI_HUEI = 1,
        QING_JIA = 2,
        KUANG_KE = 3,
        ZHAO_TUEI = 4,
        CHI_DAO = 5,
        CHU_CHAI = 6,
        GONG_WU = 7,
        QT_TA = 8,
        WEI_ZHI = 0,
        NULL = -1
    }

    public enum Attendance
    {
        ZHENG_CHANG,
        CHI_DAO,
        ZHAO_TUEI,
        ZHAO_TUEI_CHI_DAO
    }
}
