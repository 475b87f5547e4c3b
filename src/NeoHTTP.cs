using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Http客户端: builds NeoHTTPRequests carrying the user name and token, runs them on a worker
/// thread, and hands each result to its callbacks on the main thread, from a coroutine on the
/// "NeoHTTP" pump. A call returns the request's id (its Guid) at once; no callback runs inside
/// the call.
/// </summary>
public class NeoHTTP
{
    private readonly Dictionary<string, Job> _jobs = new Dictionary<string, Job>();

    public string TOKEN { get; private set; }

    public string USERNAME { get; private set; }

    public NeoHTTP()
        : this(string.Empty, string.Empty)
    {
    }

    public NeoHTTP(string username, string token)
    {
        USERNAME = username;
        TOKEN = token;
    }

    public NeoHTTPRequest CreateGET(string url)
    {
        NeoHTTPRequest request = new NeoHTTPRequest(url, USERNAME, TOKEN);
        request.Method = NeoHTTPRequest.METHOD.GET;
        return request;
    }

    public NeoHTTPRequest CreatePOST(string url)
    {
        NeoHTTPRequest request = new NeoHTTPRequest(url, USERNAME, TOKEN);
        request.Method = NeoHTTPRequest.METHOD.POST;
        return request;
    }

    /// <summary>
    /// end gets (id, true, body text) or (id, false, error text).
    /// </summary>
    public string Send(NeoHTTPRequest request, StringBoolStringDelegate end)
    {
        Job job = new Job(request);
        Start(job, delegate(WebResponse response)
        {
            return NeoHTTPUtils.StreamToString(response.GetResponseStream(), request.ContentEncoding);
        }, null, end);
        return job.Id;
    }

    /// <summary>
    /// Downloads root/name into a new temporary file under Application.temporaryCachePath. With a
    /// ValidateInfo the file must have its Length and, when Hash is set, its CRC32
    /// (CRC32.GetFileCRC32, compared ignoring case). progress gets (id, bytes done, bytes in all);
    /// end gets (id, true, the temporary file's path), the caller then owns the file, or
    /// (id, false, error text), the file already deleted. str is not read: its callers
    /// (NeoDownload, the Lua wrap) pass null or a value nothing defines.
    /// </summary>
    public string RequestRaw(string root, string name, string str, NeoHTTPRequest.ValidateInfo validateInfo, StringIntIntDelegate progress, StringBoolStringDelegate end)
    {
        NeoHTTPRequest request = CreateGET(root.TrimEnd('/') + "/" + name);
        Job job = new Job(request);
        job.TempPath = Path.Combine(Application.temporaryCachePath, "neohttp", job.Id + ".tmp");
        Start(job, delegate(WebResponse response)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(job.TempPath));
            long total = response.ContentLength;
            if (total < 0 && validateInfo != null)
            {
                total = validateInfo.Length;
            }
            job.Request.SetTotalLocalSize((int)Math.Max(total, 0));
            using (Stream input = response.GetResponseStream())
            using (FileStream output = File.Create(job.TempPath))
            {
                byte[] buffer = new byte[16384];
                int count;
                while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (job.Aborted)
                    {
                        throw new OperationCanceledException("aborted");
                    }
                    output.Write(buffer, 0, count);
                    job.Request.IncreaseLocalSize(count);
                }
            }
            if (validateInfo != null)
            {
                long length = new FileInfo(job.TempPath).Length;
                if (length != validateInfo.Length)
                {
                    throw new IOException("[NeoHTTP] size " + length + " != " + validateInfo.Length + ": " + request.Uri);
                }
                if (!string.IsNullOrEmpty(validateInfo.Hash))
                {
                    string crc = CRC32.GetFileCRC32(job.TempPath);
                    if (!string.Equals(crc, validateInfo.Hash, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("[NeoHTTP] crc " + crc + " != " + validateInfo.Hash + ": " + request.Uri);
                    }
                }
            }
            return job.TempPath;
        }, progress, end);
        return job.Id;
    }

    /// <summary>
    /// Stops the request; none of its callbacks run afterwards, and a downloaded temporary file is
    /// deleted. An unknown, finished or null id is ignored.
    /// </summary>
    public void Abort(string id)
    {
        Job job;
        if (string.IsNullOrEmpty(id) || !_jobs.TryGetValue(id, out job))
        {
            return;
        }
        _jobs.Remove(id);
        lock (job)
        {
            job.Aborted = true;
            if (job.Done && job.Ok)
            {
                DeleteTemp(job);
            }
        }
        try
        {
            job.Request.Abort();
        }
        catch (Exception)
        {
            // the worker may be closing the same request
        }
    }

    private void Start(Job job, Func<WebResponse, string> read, StringIntIntDelegate progress, StringBoolStringDelegate end)
    {
        _jobs[job.Id] = job;
        Task.Run(delegate
        {
            try
            {
                job.Request.MakeWebRequest();
                job.Request.AsynGetResponse(delegate(bool state, string description)
                {
                    if (!state)
                    {
                        Finish(job, false, description);
                        return;
                    }
                    try
                    {
                        string result;
                        using (WebResponse response = job.Request.GeneratedResponse)
                        {
                            result = read(response);
                        }
                        Finish(job, true, result);
                    }
                    catch (Exception e)
                    {
                        Finish(job, false, e.ToString());
                    }
                });
            }
            catch (Exception e)
            {
                Finish(job, false, e.ToString());
            }
        });
        Pumps.Get("NeoHTTP", true).Run(Wait(job, progress, end));
    }

    /// <summary>
    /// Worker side. A failed or aborted download leaves no file behind.
    /// </summary>
    private static void Finish(Job job, bool ok, string result)
    {
        lock (job)
        {
            if (!ok || job.Aborted)
            {
                DeleteTemp(job);
            }
            job.Ok = ok;
            job.Result = result;
            job.Done = true;
        }
    }

    private static void DeleteTemp(Job job)
    {
        try
        {
            if (job.TempPath != null && File.Exists(job.TempPath))
            {
                File.Delete(job.TempPath);
            }
        }
        catch (Exception)
        {
            // the file may still be open by the worker; it is left in the cache folder
        }
    }

    /// <summary>
    /// Main side: reports progress once a frame while it changes, then the end.
    /// </summary>
    private IEnumerator Wait(Job job, StringIntIntDelegate progress, StringBoolStringDelegate end)
    {
        int reported = -1;
        while (true)
        {
            yield return null;
            if (job.Aborted)
            {
                yield break;
            }
            bool done = job.Done;
            int current = job.Request.LocalSize;
            if (progress != null && current != reported)
            {
                reported = current;
                progress(job.Id, current, job.Request.TotalLocalSize);
            }
            if (done)
            {
                break;
            }
        }
        // The progress callback may have aborted it.
        if (job.Aborted)
        {
            yield break;
        }
        _jobs.Remove(job.Id);
        if (end != null)
        {
            end(job.Id, job.Ok, job.Result);
        }
    }

    private class Job
    {
        public readonly NeoHTTPRequest Request;
        public string TempPath;
        public volatile bool Aborted;
        public volatile bool Done;
        public bool Ok;
        public string Result;

        public Job(NeoHTTPRequest request)
        {
            Request = request;
        }

        public string Id
        {
            get { return Request.Guid; }
        }
    }
}
