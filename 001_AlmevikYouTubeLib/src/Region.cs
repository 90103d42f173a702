/*
 * Lists two-letter region codes with implicit values counting from zero in declaration order, so
 * AU is 0 and US is 18.
 */
namespace Almevik.YouTube.Lib
{
    public enum Region
    {
        AU, BR, CA, FR, DE, GB, NL, HK, IE, IT, JP, MX, NZ, PL, RU, KR, ES, TW, US
    }
}
