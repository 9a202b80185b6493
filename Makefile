bin/OpenTkDemo.exe: src/*.cs stubs/*.cs
	mkdir -p bin
	mcs -sdk:4.8 -t:winexe -pkg:opentk -r:System.Windows.Forms -out:$@ $^
