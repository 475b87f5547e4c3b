/*
 * Checks QR activation end to end. It writes a QR image of Code and replaces the served book's
 * Main.lua with one that prints each state CheckBookQRCodeCSWrap reports. It then runs the player
 * against a StandInServer, with that image as the camera's picture. The states and the decode line
 * must come in order up to the refused online check.
 */
using System.IO;
using System.Linq;
using Server;
using UnityEngine;
using Xunit;
using ZXing;
using ZXing.QrCode;

/// <summary>
/// QR activation from a book's Lua: the player's camera shows a QR code image made for the run.
/// </summary>
public class QRCodeTests
{
    const string Code = "9787000000001";

    [Fact]
    public void ABooksQRCheckDecodesTheCameraImageAndGoesOnToTheRefusedActivation()
    {
        string content = DownloadTests.ContentCopy();
        File.WriteAllText(Path.Combine(content, "pocketvehicle/021611/lua/Main.lua"), @"
function Main()
    CheckBookQRCodeCSWrap.Instance:Init(nil, function(state) print('CheckState ' .. tostring(state)) end)
end");
        string image = Path.Combine(content, "qr.png");
        File.WriteAllBytes(image, QRCodeImage(Code));

        string output;
        using (var server = new StandInServer())
        {
            server.Start(0, content);
            // The run ends once the refused check is printed; the server is stopped as the using
            // block closes.
            output = AppRun.Player(AppRun.NewDataFolder(), FreshStart.Setting(server), new[] { ("CheckState OnlineCheckFailed", "quit\n") },
                "--camera-image", image);
        }

        string[] steps = output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("CheckState ") || l.StartsWith("qr decode:")).ToArray();
        Assert.Equal(new[] { "CheckState Init", "qr decode:<" + Code + ">", "CheckState Check", "CheckState OnlineCheckFailed" }, steps.Take(4));
    }

    /// <summary>A PNG of the QR code, as ZXing.Net's writer makes it.</summary>
    static byte[] QRCodeImage(string text)
    {
        var matrix = new QRCodeWriter().encode(text, BarcodeFormat.QR_CODE, 300, 300);
        var pixels = new Color[matrix.Width * matrix.Height];
        for (int y = 0; y < matrix.Height; y++)
        {
            for (int x = 0; x < matrix.Width; x++)
            {
                // matrix rows run top-down and Texture2D rows bottom-up, so row y goes to row
                // Height - 1 - y: with 300 rows, y 0 lands in row 299.
                pixels[(matrix.Height - 1 - y) * matrix.Width + x] = matrix[x, y] ? Color.black : Color.white;
            }
        }
        var texture = new Texture2D(matrix.Width, matrix.Height);
        texture.SetPixels(pixels);
        return texture.EncodeToPNG();
    }
}
