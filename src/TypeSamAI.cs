/// <summary>
/// The plans a ten-card hand may be declared Sam with. Each name lists its parts: a number is a
/// straight of that length, Pig/DoublePig/TriplePig one, two or three 2s, Double/Triple/Quara a
/// pair, triple or four of one rank other than 2, One/Single any one card.
/// </summary>
public enum TypeSamAI
{
    None = 0,
    Nine_One,
    Eight_DoublePig,
    Eight_Double,
    Eight_Pig_Single,
    Seven_Triple,
    Seven_TriplePig,
    Seven_Pig_Double,
    Seven_DoublePig_Single,
    Seven_Three,
    Six_Quara,
    Six_Pig_Triple,
    Six_TriplePig_Single,
    Six_Pig_Three,
    Six_Four,
    Six_DoublePig_Double,
    Five_Five,
    Five_Pig_Four,
    Five_DoublePig_Three,
    Five_DoublePig_Triple,
    Five_TriplePig_Double
}
