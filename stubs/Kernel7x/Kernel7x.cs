/**
 * Substituto do SDK Kernel7x do leitor biométrico USB Suprema, uma biblioteca COM do Windows que
 * nenhum registro serve. Não há leitor: um dedo é posto nele enfileirando uma leitura em Hamster.Scans.
 * */
using System.Collections.Generic;

namespace Kernel7x
{
    public class Alternativo
    {
    }

    public class Hamster
    {
        public static Queue<string> Scans = new Queue<string>();

        /**
         * Entrega a próxima leitura, ou um template vazio e valid = false quando nenhum dedo espera
         * */
        public void CaptureImage(out string template, out bool valid)
        {
            valid = Scans.Count > 0;
            template = valid ? Scans.Dequeue() : string.Empty;
        }

        public void AbortCapturing()
        {
            Scans.Clear();
        }
    }
}
