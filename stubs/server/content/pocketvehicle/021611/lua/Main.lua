function Main() print("book 021611 Main") end
