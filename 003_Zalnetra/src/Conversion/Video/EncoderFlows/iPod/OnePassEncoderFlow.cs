using Zalnetra.Conversion.Video.EncoderFlows;

namespace Zalnetra.Conversion.Video.EncoderFlows.iPod
{
    class OnePassEncoderFlow : EncoderFlow
    {
        private const string encodeMode = "iPod 1-Pass - FFmpeg VINB";
        private ConversionSession sess;
        private EncodingContext encoder;

        public OnePassEncoderFlow(ConversionSession session)
        {
            sess = session;
            encoder = new EncodingContext(session);
        }

        public override string getExecutable(int state)
        {
            return GetStateExecutable(state);
        }

        public override string getExecutableArguements(int state)
        {
            return GetStateArguments(state);
        }

        public override int ChangeState(int state)
        {
            return NextState(state);
        }

        public override void ParseConsoleLine(int state, string filename, string line)
        {
            ParseLine(state, filename, line);
        }

        public override void CanceledEncoding()
        {
            encoder.ec74212ffbd60c7e();
        }

        public override void FinishedEncoding()
        {
            encoder.yw();
        }

        private string GetStateExecutable(int s)
        {
            string temp = "";
            switch (s)
            {
                case 1:
                    temp = sess.dg() + "\\Tools\\VideoInfo\\VideoInfo.exe";
                    break;
                case 2:
                    temp = encoder.yx();
                    break;
                case 3:
                    temp = encoder.yx();
                    break;
                case 4:
                    temp = sess.dg() + "\\Tools\\NicMP4Box\\NicMP4Box.exe";
                    break;
                case 5:
                    temp = sess.dg() + "\\Tools\\AddToItunes\\AddToItunes.exe";
                    break;
            }
            return temp;
        }


        private string GetStateArguments(int s)
        {
            string temp = "";
            switch (s)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    temp = BuildArguments(s);
                    break;
            }
            return temp;
        }


        private int NextState(int s)
        {
            string tempFilename;
            switch (s)
            {
                case 1:
                    if (encoder.yu() == false)
                    {
                        encoder.fd76d1468a882373(true);
                        return -1;
                    }
                    else
                    {
                        return 2;
                    }
                case 2:
                    return 3;
                case 3:
                    if (encoder.b7e75ec2ec40568f() > 0)
                    {
                        return 0;
                    }
                    else
                    {
                        tempFilename = encoder.c19e6c967030ccab();
                        if (sess.cw().bdh() == "H.264" && sess.cw().bdj() != "Level 1.3" && sess.cw().d32303b15e3bd606())
                        {
                            tempFilename = encoder.c19e6c967030ccab() + "-1";
                        }

                        if (System.IO.File.Exists(tempFilename))
                        {
                            System.IO.FileInfo fInfo = new System.IO.FileInfo(tempFilename);
                            if (fInfo.Length >= 1000)
                            {
                                if (sess.cw().bdh() == "H.264" && sess.cw().bdj() != "Level 1.3" && sess.cw().d32303b15e3bd606())
                                {
                                    return 4;
                                }
                                if (sess.cz() == true)
                                {
                                    return 5;
                                }
                                return 0;
                            }
                            else
                            {
                                encoder.yv(100001);
                                return 0;
                            }
                        }
                        else
                        {
                            encoder.yv(100000);
                            return 0;
                        }
                    }
                case 4:
                    if (sess.cz() == true)
                    {
                        if (System.IO.File.Exists(encoder.c19e6c967030ccab()) == false)
                        {
                            encoder.yv(300000);
                            return 0;
                        }
                        else
                        {
                            System.IO.FileInfo fInfo = new System.IO.FileInfo(encoder.c19e6c967030ccab());
                            if (fInfo.Length < 1000)
                            {
                                encoder.yv(300001);
                                return 0;
                            }
                            return 5;
                        }
                    }
                    return 0;
                case 5:
                    return 0;
                default:
                    return s;
            }
        }

        private string BuildArguments(int s)
        {
            switch (s)
            {
                case 1:
                    return encoder.zc();
                case 2:
                    return encoder.c39618f255f64387();
                case 3:
                    return encoder.e822227f9e20086a(encodeMode, 0);
                case 4:
                    return encoder.a8a5ae4752d341d7();
                case 5:
                    return encoder.ze();
                default:
                    return "";
            }
        }

        private void ParseLine(int s, string fileName, string line)
        {
            if (fileName.EndsWith("VideoInfo.exe"))
	            s = 1;
	
	        if (fileName.EndsWith("NicMP4Box.exe"))
	            s = 4;
	
	        if (fileName.EndsWith("AddToItunes.exe")) 
	            s = 5;

            switch (s)
            {
                case 1:
                    encoder.zf(line);
                    break;
                case 2:
                    encoder.eae772782e18a69d(line);
                    break;
                case 3:
                    encoder.fd0b9bcc3657afe2(line, 0);
                    break;
                case 4:
                    encoder.zh(line);
                    break;
                case 5:
                    encoder.bb619b3eddcd9ab4(line);
                    break;
            }
            encoder.yz();
        }
    }
}
