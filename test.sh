out=$(dotnet run --project src) || exit 1
for line in 'TestOM.Module1.FooOrBarOrBaz: (?<Foo>[Ff]oo)|(?<bar>[Bb]ar)|(?<baz>[Bb][Aa][Zz])' 'TestOM.Module1.FooBarList: (?<FooBar>(?<foo>[Ff]oo)(?<Bar>[Bb]ar))+'
do
	echo "$out" | grep -qxF "$line" || { echo "0 passed, 1 failed"; exit 1; }
done
echo "1 passed, 0 failed"
