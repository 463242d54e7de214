/*
 * Checks that a first launch reaches the GalleryPage scene and prints Eclipse_Reklame(Ulaz).
 */
using Xunit;

public class PokretanjeTest
{
    [Fact]
    public void PrviPutOtvaraGalerijuSaUlaznomReklamom()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni();
        Assert.Contains("Scene: GalleryPage", izlaz);
        Assert.Contains("Eclipse_Reklame(Ulaz)", izlaz);
    }
}
